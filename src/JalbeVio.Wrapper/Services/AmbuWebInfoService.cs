/*
 * Fetches an InfoModel with a GET to the info endpoint under the configured API URL. When the
 * connectivity plugin is supported and reports no connection, it returns null without sending a
 * request.
 */
using JalbeVio.Wrapper.HttpClients.Services;
using JalbeVio.Wrapper.Models;
using Plugin.Connectivity;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace JalbeVio.Wrapper.Services
{
    public class AmbuWebInfoService : HttpService
    {
        public AmbuWebInfoService() : base($"{App.Config.ApiUrl}/api/info")
        {

        }

        public async Task<InfoModel> GetAmbuWebInfo()
        {
            if (CrossConnectivity.IsSupported && !CrossConnectivity.Current.IsConnected)
            {
                return null;
            }

            return await base.HttpGet<InfoModel>();
        }
    }
}
