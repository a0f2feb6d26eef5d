/*
 * Fetches one UserProfileModel from the profile endpoint, sending the access token held by the
 * injected Token as a bearer header. GetProfile returns null without sending a request when the
 * token reports an error or has expired, or when connectivity is supported and reports no
 * connection.
 */
using System;
using System.Threading.Tasks;
using IdentityModel.Client;
using JalbeVio.Wrapper.HttpClients.Models;
using JalbeVio.Wrapper.HttpClients.Services;
using Plugin.Connectivity;

namespace JalbeVio.Wrapper.Services.Authentication
{


    public class UserProfileModel
    {
        public int Id { get; set; }

        public int CustomerId { get; set; }

        public string Username { get; set; }
        
        public string Displayname { get; set; }
        
        public bool IsSystemUser { get; set; }
        
    }

    public class UserProfileService : HttpService
    {
        private readonly Token _token;
        
        public UserProfileService(Token token) : base(App.Config.ApiUrl + "/api/profile")
        {
            _token = token;
        }

        public async Task<UserProfileModel> GetProfile()
        {
            // An errored or expired token ends the call here, so no request is ever sent with it.
            if (_token.HasError || _token.ExpirationDate < DateTime.Now)
            {   
                return null;
            }

            if (CrossConnectivity.IsSupported && !CrossConnectivity.Current.IsConnected)
            {
                return null;
            }

            // The header is set on each call from the token's current access token before the GET,
            // which passes null where TabletActivationService passes a request model.
            HttpClient.SetBearerToken(_token.TokenResponse.AccessToken);
            return await HttpGet<UserProfileModel>(null);

        }

    }

}
