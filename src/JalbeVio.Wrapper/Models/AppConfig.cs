/*
 * Wraps an ISettings key-value store as typed settings: culture, device mode, credentials, reader
 * and defibrillator preferences, log level and a cached token, each kept as a string under a fixed
 * key. Enum settings are stored as integer text and parsed back with fallback defaults. DeviceMode
 * selects the client, API and identity base URLs, which are recomputed on every read, so a mode
 * change takes effect on the next access. Changing culture or device mode clears WebView. The
 * label dictionaries map localized resource texts to values and are built anew on each access.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using JalbeVio.Wrapper.Defibrillators;
using JalbeVio.Wrapper.Enums;
using JalbeVio.Wrapper.HttpClients.Models;
using JalbeVio.Wrapper.Logging.Models;
using NLog;
using JalbeVio.Wrapper.Resources;
using Plugin.DeviceInfo;
using Plugin.Settings.Abstractions;
using Xamarin.Forms;
using JalbeVio.Wrapper.Extensions;

namespace JalbeVio.Wrapper.Models
{
    public class AppConfig
    {
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();

        public const string LOGLEVEL_CACHE_KEY = "DeviceInfo.LogLevel";
        public const string TOKEN_CACHE_KEY = "Support.Token";

        private readonly ISettings _appSettings;

        /// <summary>
        /// Keys are localized labels, so lookups must use the current resource texts; values are
        /// culture names that can be stored in Culture.
        /// </summary>
        public Dictionary<string, string> PossibleLanguages => new Dictionary<string, string>
        {
            { MobileResources.label_language_dutch, "nl-BE" },
            { MobileResources.label_language_french, "fr-BE" },
            { MobileResources.label_language_german, "de" }
        };

        /// <summary>
        /// Merges the regular and extra modes into five entries; WithAll throws if two localized
        /// labels are the same text.
        /// </summary>
        public Dictionary<string, DeviceMode> AllDeviceModes => RegularDeviceModes.WithAll(ExtraDeviceModes);

        public Dictionary<string, DeviceMode> RegularDeviceModes => new Dictionary<string, DeviceMode>
        {
            { MobileResources.enum_DeviceMode_Production, DeviceMode.Production },
            { MobileResources.enum_DeviceMode_Test, DeviceMode.Test },
            { MobileResources.enum_DeviceMode_Preview, DeviceMode.Preview }
        };
        
        public Dictionary<string, DeviceMode> ExtraDeviceModes => new Dictionary<string, DeviceMode>
        {
            { MobileResources.enum_DeviceMode_AbiTest, DeviceMode.AbiTest },
            { MobileResources.enum_DeviceMode_Development, DeviceMode.Development }
        };

        /// <summary>
        /// A new dictionary is returned on each read, so callers may change it without affecting
        /// others.
        /// </summary>
        public Dictionary<string, EidReaderPreference> PossibleEidReaderPreferences
        {
            get
            {
                return new Dictionary<string, EidReaderPreference>
                {
                    { MobileResources.enum_EidReaderPreference_Usb, EidReaderPreference.Usb },
                    { MobileResources.enum_EidReaderPreference_Bluetooth, EidReaderPreference.Bluetooth },
                    { MobileResources.enum_EidReaderPreference_BluetoothLe, EidReaderPreference.BluetoothLe },
                    { MobileResources.enum_EidReaderPreference_Toughpad, EidReaderPreference.Toughpad },
                    { MobileResources.enum_EidReaderPreference_Melledor, EidReaderPreference.Melledor }
                };
            }
        }

        /// <summary>
        /// Seeds Culture with nl-BE when storage holds nothing, writing it through the setter so
        /// that it is persisted.
        /// </summary>
        public AppConfig(ISettings settings)
        {
            _appSettings = settings;

            if (string.IsNullOrEmpty(Culture))
                Culture = "nl-BE";
        }

        public string GetValueFromStorage(string key)
        {
            // Missing keys yield an empty string, which the parsers below treat as absent.
            return _appSettings.GetValueOrDefault(key, "");
        }

        public void SetValueInStorage(string key, string value)
        {
            _appSettings.AddOrUpdateValue(key, value);
        }

        public void RemoveValueFromStorage(string key)
        {
            _appSettings.Remove(key);
        }

        public string Culture
        {
            get => GetValueFromStorage("culture");
            set
            {
                SetValueInStorage("culture", value);
                // Clearing WebView means a view held there is not kept across a culture change.
                WebView = null;
            }
        }

        public DeviceMode DeviceMode
        {
            get
            {
                // Values are stored as integer text, and Enum.TryParse accepts that number. Empty
                // or unparsable text falls back to Production. Any integer parses, even one naming
                // no member, and then matches no URL case.
                return !Enum.TryParse(GetValueFromStorage("deviceMode"), out DeviceMode value) ? DeviceMode.Production : value;
            }
            set
            {
                SetValueInStorage("deviceMode", ((int)value).ToString());
                WebView = null;
            }
        }

		public string ClientUrl => CalculateClientUrl();
		public string ApiUrl => CalculateApiUrl();
        public string IdentityUrl => CalculateIdentityUrl();

		/// <summary>
		/// Maps each mode to the web client base URL; a value outside the five known modes gives an
		/// empty string.
		/// </summary>
		private string CalculateClientUrl()
        {
            switch (DeviceMode)
            {
                case DeviceMode.Test:
                    return "https://test.portal.example";
                case DeviceMode.Production:
                    return "https://www.portal.example";
                case DeviceMode.Preview:
                    return "https://preview.portal.example";
                case DeviceMode.AbiTest:
					return "https://internaltest.portal.example";
                case DeviceMode.Development:
					return "https://localhost:44338";
                default:
                    return "";
            }
        }

		/// <summary>
		/// Same mapping for the API base, except that Development uses its own localhost port
		/// instead of an /api path.
		/// </summary>
		private string CalculateApiUrl()
		{
			switch (DeviceMode)
			{
				case DeviceMode.Test:
					return "https://test.portal.example/api";
				case DeviceMode.Production:
					return "https://www.portal.example/api";
				case DeviceMode.Preview:
					return "https://preview.portal.example/api";
				case DeviceMode.AbiTest:
					return "https://internaltest.portal.example/api";
				case DeviceMode.Development:
					return "https://localhost:44389";
				default:
					return "";
			}
		}

        /// <summary>
        /// Identity server base per mode, empty for unknown modes.
        /// </summary>
        private string CalculateIdentityUrl()
        {
            switch (DeviceMode)
            {
                case DeviceMode.Test:
                    return "https://identitytest.portal.example";
                case DeviceMode.Production:
                    return "https://identity.portal.example";
                case DeviceMode.Preview:
                    return "https://identitypreview.portal.example";
                case DeviceMode.AbiTest:
                    return "https://identityinternaltest.portal.example";
                case DeviceMode.Development:
                    return "https://localhost:44300";
                default:
                    return "";
            }
        }

        public string Username
        {
            get => GetValueFromStorage("username");
            set => SetValueInStorage("username", value);
        }

        public string PasswordHash
        {
            get => GetValueFromStorage("passwordHashV2");
            set => SetValueInStorage("passwordHashV2", value);
        }

        public EidReaderPreference EidReaderPreference
        {
            get
            {
                // Unset or unparsable text falls back to Usb; storage uses integer text as for
                // DeviceMode.
                return !Enum.TryParse(GetValueFromStorage("eidReaderPreference") ?? "", out EidReaderPreference value) ? EidReaderPreference.Usb : value;
            }
            set
            {
                SetValueInStorage("eidReaderPreference", ((int)value).ToString());
            }
        }

        public DefibrillatorPreference DefibrillatorPreference
        {
            get
            {
                // Missing or unparsable values fall back to None.
                return !Enum.TryParse(GetValueFromStorage("defibrillatorPreference") ?? "", out DefibrillatorPreference value) ? DefibrillatorPreference.None : value;
            }
            set
            {
                SetValueInStorage("defibrillatorPreference", ((int)value).ToString());
            }
        }

		/// <summary>
		/// Replaces each character outside ASCII letters and digits with A, e.g. "ab-12:c" becomes
		/// "abA12Ac". The result is used in analytics events and in device registration.
		/// </summary>
		public string DeviceId => Regex.Replace(CrossDeviceInfo.Current.Id, "[^a-zA-Z0-9]", "A");

        public View WebView { get; set; }

        // -- Logging

        public void SetLogLevelInCache(LogLevelValue? logLevelValue)
        {
            // Null stores an empty string, because ((int?)null).ToString() is empty; a level with
            // value 3 is stored as "3".
            App.Config.SetValueInStorage(LOGLEVEL_CACHE_KEY, ((int?)logLevelValue).ToString());
        }

        public LogLevelValue? GetLogLevelInCache()
        {
            // "3" reads back as level 3, while empty or non-numeric text gives null, so a cleared
            // level round-trips as null.
            return int.TryParse(App.Config.GetValueFromStorage(LOGLEVEL_CACHE_KEY), out var intOfEnum) ? (LogLevelValue)intOfEnum : (LogLevelValue?)null;
        }

        public Token Token
        {
            get
            {
                // The token is kept as camel-case JSON of SerializableToken; blank text means no
                // token.
                var json = GetValueFromStorage(TOKEN_CACHE_KEY);
                if (string.IsNullOrWhiteSpace(json)) return null;

                try
                {
                    var serialisable = json.FromJsonString<SerializableToken>();
                    // Deserialization errors are logged and treated as no token rather than
                    // thrown.
                    return serialisable?.Create();
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                }

                return null;
            }
            set
            {
                // A null token, or one that fails to serialize (error logged), is written to
                // storage as null.
                string json = null;
                if (null != value)
                {
                    try
                    {
                        json = new SerializableToken(value).ToJsonString();
                    }
                    catch (Exception e)
                    {
                        Logger.Error(e);
                    }
                }

                SetValueInStorage(TOKEN_CACHE_KEY, json);
            }
        }
    }
}
