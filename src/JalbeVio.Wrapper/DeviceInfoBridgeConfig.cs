/*
 * Gives the bridge layer the device id, a cached log level and the current operating system, the
 * first two read from or written to App.Config.
 */
using JalbeVio.Wrapper.Bridges;
using JalbeVio.Wrapper.Logging.Models;
using System;
using Xamarin.Forms;
using OS = JalbeVio.Wrapper.Bridges.OperatingSystem;

namespace JalbeVio.Wrapper
{
    public class DeviceInfoBridgeConfig : IDeviceInfoBridgeConfig
    {
        public string DeviceId => App.Config.DeviceId;
        /// <summary>
        /// Get and set both go through the config's log-level cache, so a value set here is what
        /// the next get returns.
        /// </summary>
        public LogLevelValue? LogLevelValue { get => App.Config.GetLogLevelInCache(); set => App.Config.SetLogLevelInCache(value); }

        /// <summary>
        /// Maps the Xamarin.Forms runtime platform name onto the bridge's own operating-system
        /// enum.
        /// </summary>
        public OS GetOS()
        {
            switch (Device.RuntimePlatform)
            {
                case Device.UWP:
                    return OS.UWP;
                case Device.Android:
                    return OS.Android;
                case Device.iOS:
                    return OS.IOS;
                default:
                    // Any platform other than UWP, Android or iOS throws, so callers only get one
                    // of these three values.
                    throw new NotImplementedException();
            }
        }
    }
}
