/*
 * Declares a read-only device id, a nullable read-write log level and an OS query.
 */
using JalbeVio.Wrapper.Logging.Models;


namespace JalbeVio.Wrapper.Bridges
{
    public interface IDeviceInfoBridgeConfig
    {
        string DeviceId { get; }

        LogLevelValue? LogLevelValue { get; set; }

        OperatingSystem GetOS();
    }


}
