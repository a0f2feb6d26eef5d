/*
 * Event property dictionary holding a URI and the device id under the fixed keys URI and DeviceId.
 */
using System.Collections.Generic;

namespace JalbeVio.Wrapper.Events
{
    public class NoApplicationFoundForIntentEvent : Dictionary<string, string>
    {
        private const string UriKey = "URI";
        private const string DeviceIdKey = "DeviceId";

        public NoApplicationFoundForIntentEvent(string uri, string deviceId)
        {
            Add(UriKey, uri);
            Add(DeviceIdKey, deviceId);
        }
    }
}
