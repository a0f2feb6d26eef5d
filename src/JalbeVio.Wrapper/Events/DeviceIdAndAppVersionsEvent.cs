/*
 * Event property dictionary with one entry whose value joins device id, app version, ambuweb
 * version and build number, e.g. "d1,2.0,3.1, 42".
 */
using System.Collections.Generic;

namespace JalbeVio.Wrapper.Events
{
    public class DeviceIdAndAppVersionsEvent : Dictionary<string, string>
    {
        private const string DeviceIdAndAppVersionsKey = "DeviceIdAndAppVersions";

        public DeviceIdAndAppVersionsEvent(string deviceId, string appVersion, string ambuwebVersion, string buildNumber)
        {
            Add(DeviceIdAndAppVersionsKey, $"{deviceId},{appVersion},{ambuwebVersion}, {buildNumber}");
        }
    }
}
