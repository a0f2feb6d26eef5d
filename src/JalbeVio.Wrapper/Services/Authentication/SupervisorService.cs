/*
 * Fetches the supervisor list as AbiUserModel entries from the common supervisors endpoint,
 * sending the access token held by the injected Token as a bearer header. GetSupervisors returns
 * null without sending a request when the token reports an error or has expired, or when the
 * device is known to be offline, so callers see these cases the same as a null reply.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IdentityModel.Client;
using JalbeVio.Wrapper.HttpClients.Models;
using JalbeVio.Wrapper.HttpClients.Services;
using Plugin.Connectivity;

namespace JalbeVio.Wrapper.Services.Authentication
{
    public class AbiUserModel
    {
        public int Id { get; set; }
    
        public string Username { get; set; }
        
        public string Displayname { get; set; }
    }

    public class SupervisorService : HttpService
    {
        private readonly Token _token;
        
        public SupervisorService(Token token) : base(App.Config.ApiUrl + "/api/common/supervisors")
        {
            _token = token;
        }

        public async Task<IList<AbiUserModel>> GetSupervisors()
        {
            if (_token.HasError || _token.ExpirationDate < DateTime.Now)
            {   
                return null;
            }

            // The offline check applies only where the connectivity plugin is supported; elsewhere
            // the request is attempted.
            if (CrossConnectivity.IsSupported &&!CrossConnectivity.Current.IsConnected)
            {
                return null;
            }
            
            // The header is set on every call, just before the request, from whatever access token
            // _token holds at that moment.
            HttpClient.SetBearerToken(_token.TokenResponse.AccessToken);
            return await HttpGet<List<AbiUserModel>>(null);

        }

    }

}
