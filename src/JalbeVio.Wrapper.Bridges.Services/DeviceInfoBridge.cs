/*
 * Gives callers the device id, OS and log level held in an injected config, and changes the log
 * level through an injected log service. SetLogLevel applies the level to the service first and
 * then records it in the config. GetLogLevel reads the nullable stored level, and when none is
 * stored it sets Off through SetLogLevel, so later calls return the stored value directly. Each
 * method is timed by a LoggingStopWatch that is stopped in finally.
 */
using System.Reflection;
using JalbeVio.Wrapper.Logging.Models;
using JalbeVio.Wrapper.Logging.Services;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using NLog;

namespace JalbeVio.Wrapper.Bridges.Services
{
    public class DeviceInfoBridge : IDeviceInfoBridge
    {
        private readonly ILogService _logService;
        private readonly IDeviceInfoBridgeConfig _deviceInfoBridgeConfig;
        /// <summary>
        /// Static, so all instances of this bridge share one logger.
        /// </summary>
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();

        public DeviceInfoBridge(ILogService logService, IDeviceInfoBridgeConfig deviceInfoBridgeConfig)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);

            try
            {
                _logService = logService;
                _deviceInfoBridgeConfig = deviceInfoBridgeConfig;
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        public string GetDeviceId()
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);

            try
            {
                Logger.Info("MibeTro", $"Trying to get the device Id");

                return _deviceInfoBridgeConfig.DeviceId;
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        public OperatingSystem GetOS()
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);

            try
            {
                return _deviceInfoBridgeConfig.GetOS();
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        public void SetLogLevel(LogLevelValue logLevelValue)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);

            try
            {
                // The service is changed first, so if ChangeLogLevel throws, the config keeps its
                // previous value and does not claim a level that was never applied.
                _logService.ChangeLogLevel(logLevelValue);

                _deviceInfoBridgeConfig.LogLevelValue = logLevelValue;
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        ///     Gets the current log level for the logger.
        ///     If no log level is configured, the log level is set to LogLevelValue.Off.
        /// </summary>
        public LogLevelValue GetLogLevel()
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);

            try
            {
                var logLevelValue = _deviceInfoBridgeConfig.LogLevelValue;

                if (logLevelValue == null)
                {
                    // Going through SetLogLevel makes the default persistent: after this call both
                    // the service and the config hold Off. It also starts a second stopwatch
                    // nested inside this one, so the first read logs two timings.
                    SetLogLevel(LogLevelValue.Off);
                    return LogLevelValue.Off;
                }

                return logLevelValue.Value;
            }
            finally
            {
                stopWatch.Stop();
            }
        }
    }
}
