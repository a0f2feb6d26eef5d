/*
 * Activation check result. Activated is read from the JSON field deviceActivated; the shared
 * OfflineStatus has Offline set.
 */
using Newtonsoft.Json;

namespace JalbeVio.Wrapper.Models
{
    public class DeviceActivationStatus
    {
        [JsonProperty("deviceActivated")]
        public bool Activated { get; set; }

        public bool Offline { get; set; }

        public static DeviceActivationStatus OfflineStatus = new DeviceActivationStatus { Offline = true };
    }
}
