using System;
using IdentityModel.Client;

namespace JalbeVio.Wrapper.HttpClients.Models
{
    /// <summary>
    /// Stores the raw token response and expiry so a Token can be rebuilt later.
    /// </summary>
    public class SerializableToken
    {
        public string Raw { get; set; }
        public bool IsValid { get; set; }
        public DateTime ExpirationDate { get; set; }

        public SerializableToken(Token token)
        {
            // Error tokens and tokens without a response are stored as invalid with no Raw data.
            IsValid = token != null && token.TokenResponse != null && !token.HasError;
            if (IsValid)
            {
                Raw = token.TokenResponse.Raw;
                ExpirationDate = token.ExpirationDate;
            }
        }

        public Token Create()
        {
            if (!IsValid)
            {
                return null;
            }

            var response = ProtocolResponse.FromHttpResponseAsync<TokenResponse>(new System.Net.Http.HttpResponseMessage { Content = new System.Net.Http.StringContent(Raw) }).GetAwaiter().GetResult();

            // token response store does not have an easy way to store the token created date, so we need to do a little math 
            // to deserialize the expiration date correctly.
            var tokenCreatedDateTime = ExpirationDate.AddSeconds(-1 * response.ExpiresIn);

            return new Token(response, tokenCreatedDateTime);
        }
    }
}
