/*
 * Declares an operating system enum and a device contract for the id, the OS and the log level.
 */
using JalbeVio.Wrapper.Logging.Models;


namespace JalbeVio.Wrapper.Bridges
{
    /// <summary>
    /// The values are implicitly 0 to 3, in declaration order.
    /// </summary>
    public enum OperatingSystem { 
        Browser,
        Android,
        UWP,
        IOS
    }

    public interface IDeviceInfoBridge
    {
        string GetDeviceId();

        OperatingSystem GetOS();

        void SetLogLevel(LogLevelValue logLevelValue);

        LogLevelValue GetLogLevel();
    }
}
