/*
 * Asks the device-registration activation endpoint for this device's activation status, sending a
 * DeviceRegistrationModel built from App.Config. DeviceActivationStatus.OfflineStatus is returned
 * both when the device is known to be offline and when the request yields no status.
 */
using System.Threading.Tasks;
using JalbeVio.Wrapper.HttpClients.Services;
using Plugin.Connectivity;
using JalbeVio.Wrapper.Models;
using NLog;

namespace JalbeVio.Wrapper.Services
{
    public class  TabletActivationService : HttpService
    {
        public TabletActivationService() : base(App.Config.ApiUrl + "/api/system/deviceregistrations/activation")
        {
        }

        public async Task<DeviceActivationStatus> CheckDeviceActivation() {

            if (CrossConnectivity.IsSupported && !CrossConnectivity.Current.IsConnected)
            {
                return DeviceActivationStatus.OfflineStatus;
            }

            DeviceRegistrationModel model = DeviceRegistrationModel.From(App.Config);
            DeviceActivationStatus response = await HttpGet<DeviceActivationStatus>(model);

            // A null response is reported the same as having no connection.
            return response ?? DeviceActivationStatus.OfflineStatus;
        }

	}
}
