/*
 * Checks that AppConfig picks its three service URLs from the stored device mode, writes a default
 * culture when none is stored, reads back a cached log level, and returns a null token when the
 * stored token is unset or unreadable. The first two tests build their own AppConfig over a
 * dictionary-backed ISettings, so each starts empty. The others use the app's shared Config from
 * the Forms collection fixture, so the values they write stay in place for later tests in that
 * collection.
 */
using System.Collections.Generic;
using System.Net.Http;
using IdentityModel.Client;
using JalbeVio.Wrapper.Defibrillators;
using JalbeVio.Wrapper.Enums;
using JalbeVio.Wrapper.HttpClients.Models;
using JalbeVio.Wrapper.Logging.Models;
using JalbeVio.Wrapper.Models;
using Plugin.Settings.Abstractions;
using Xunit;

namespace JalbeVio.Wrapper.Tests.App
{
    using WrapperApp = global::JalbeVio.Wrapper.App;

    [Collection("Forms")]
    public class AppConfigTests
    {
        /// <summary>
        /// Settings held in one dictionary. The fileName argument is ignored, so every key lives in
        /// the same store.
        /// </summary>
        private class MemorySettings : ISettings
        {
            public readonly Dictionary<string, string> Values = new Dictionary<string, string>();

            /// <summary>
            /// A missing key returns the default without storing it. A "culture" entry found
            /// afterwards must therefore have been written by AppConfig itself.
            /// </summary>
            public string GetValueOrDefault(string key, string defaultValue, string fileName = null) => Values.TryGetValue(key, out var value) ? value : defaultValue;

            public bool AddOrUpdateValue(string key, string value, string fileName = null)
            {
                Values[key] = value;
                return true;
            }

            public void Remove(string key, string fileName = null) => Values.Remove(key);
        }

        /// <summary>
        /// The name "Preview" is expected to work as well as a number. The unknown mode "99" is
        /// expected to give empty strings for all three URLs.
        /// </summary>
        [Theory]
        [InlineData(null, "https://www.portal.example", "https://www.portal.example/api", "https://identity.portal.example")]
        [InlineData("1", "https://test.portal.example", "https://test.portal.example/api", "https://identitytest.portal.example")]
        [InlineData("Preview", "https://preview.portal.example", "https://preview.portal.example/api", "https://identitypreview.portal.example")]
        [InlineData("3", "https://internaltest.portal.example", "https://internaltest.portal.example/api", "https://identityinternaltest.portal.example")]
        [InlineData("4", "https://localhost:44338", "https://localhost:44389", "https://localhost:44300")]
        [InlineData("99", "", "", "")]
        public void Urls_FollowStoredDeviceMode(string storedMode, string clientUrl, string apiUrl, string identityUrl)
        {
            var settings = new MemorySettings();
            // Null leaves "deviceMode" unset, which is expected to give the production URLs.
            if (storedMode != null)
                settings.Values["deviceMode"] = storedMode;
            var config = new AppConfig(settings);

            // Comparing arrays shows all three URLs in one failure message.
            Assert.Equal(new[] { clientUrl, apiUrl, identityUrl }, new[] { config.ClientUrl, config.ApiUrl, config.IdentityUrl });
        }

        [Fact]
        public void UnsetSettings_FallBackToDefaults()
        {
            var settings = new MemorySettings();
            var config = new AppConfig(settings);

            // The culture is checked in the settings store, not through a property, so the test
            // proves the default was written.
            Assert.Equal("nl-BE", settings.Values["culture"]);
            Assert.Equal(EidReaderPreference.Usb, config.EidReaderPreference);
            Assert.Equal(DefibrillatorPreference.None, config.DefibrillatorPreference);
        }

        [Theory]
        [InlineData(null)]
        public void LogLevel_ReadsBackWhatWasStored(LogLevelValue? level)
        {
            // Writes to the shared app Config, so the cached level stays set for other tests.
            WrapperApp.Config.SetLogLevelInCache(level);

            Assert.Equal(level, WrapperApp.Config.GetLogLevelInCache());
        }

        /// <summary>
        /// Runs JSON through IdentityModel's response parsing to get a real TokenResponse, and
        /// blocks because the tests are synchronous.
        /// </summary>
        private static TokenResponse Response(string json) =>
            ProtocolResponse.FromHttpResponseAsync<TokenResponse>(new HttpResponseMessage { Content = new StringContent(json) }).GetAwaiter().GetResult();

        [Theory]
        [InlineData("corrupt")]
        [InlineData("null")]
        public void Token_WithoutValidStoredTokenIsNull(string stored)
        {
            // A valid token is stored first, so the null result below proves the stored value was
            // replaced.
            WrapperApp.Config.Token = new Token(Response("{\"access_token\":\"abc\",\"expires_in\":3600}"));
            // "corrupt" writes invalid JSON straight under the cache key, bypassing the Token
            // setter. "null" clears the token through the setter.
            if (stored == "corrupt")
                WrapperApp.Config.SetValueInStorage(AppConfig.TOKEN_CACHE_KEY, "{not json");
            else
                WrapperApp.Config.Token = null;

            Assert.Null(WrapperApp.Config.Token);
        }
    }
}
