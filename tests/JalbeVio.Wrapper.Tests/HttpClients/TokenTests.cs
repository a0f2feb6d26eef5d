/*
 * Checks Token's JSON round trip through SerializableToken and its expiry rules. Response builds a
 * TokenResponse from a JSON body with the given expires_in.
 */
using System;
using System.Net.Http;
using IdentityModel.Client;
using JalbeVio.Wrapper.HttpClients.Models;
using Newtonsoft.Json;
using Xunit;

namespace JalbeVio.Wrapper.Tests.HttpClients
{
    public class TokenTests
    {
        /// <summary>
        /// Result blocks until the response body has been parsed.
        /// </summary>
        private static TokenResponse Response(int expiresIn) =>
            ProtocolResponse.FromHttpResponseAsync<TokenResponse>(new HttpResponseMessage
            {
                Content = new StringContent($"{{\"access_token\":\"abc.def\",\"expires_in\":{expiresIn},\"token_type\":\"Bearer\"}}")
            }).Result;

        [Fact]
        public void StoredTokenReadsBackWithItsAccessTokenAndExpiry()
        {
            var issued = new DateTime(2026, 12, 13, 10, 0, 0);
            var json = JsonConvert.SerializeObject(new SerializableToken(new Token(Response(3600), issued)));

            var token = JsonConvert.DeserializeObject<SerializableToken>(json).Create();

            Assert.Equal("abc.def", token.TokenResponse.AccessToken);
            // An expires_in of 3600 seconds puts the expiry exactly one hour after the issue time.
            Assert.Equal(issued.AddHours(1), token.ExpirationDate);
        }

        [Fact]
        public void ExpiredTokenIsAboutToExpireAndErrorTokenIsNotStored()
        {
            // Issued two hours ago with a one-hour lifetime, the token expired an hour ago, so it
            // counts as about to expire.
            Assert.True(new Token(Response(3600), DateTime.Now.AddHours(-2)).IsAboutToExpire);
            Assert.False(new Token(Response(3600)).IsAboutToExpire);
            // An error token serializes to a form whose Create gives null.
            Assert.Null(new SerializableToken(Token.WithError("failed")).Create());
        }
    }
}
