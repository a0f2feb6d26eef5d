/*
 * Gives page script device facts and control over the app's log level. getDeviceId reads the id
 * from App.Config, and getOS always reports Android. setLogLevel applies a level through the
 * ILogService and then stores it in the App.Config cache. getLogLevel reads that cache, and when
 * the cache is empty it first sets the level to Error, so the cache is filled from then on.
 */
using System;
using Android.Content;
using Android.Webkit;
using JalbeVio.Wrapper.Bridges;
using JalbeVio.Wrapper.Extensions;
using JalbeVio.Wrapper.Logging;
using JalbeVio.Wrapper.Logging.Models;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using JalbeVio.Wrapper.Logging.Services;
using Java.Interop;
using Xamarin.Essentials;
using Xamarin.Forms;
using DependencyService = Xamarin.Forms.DependencyService;
using ILogger = NLog.ILogger;
using LogManager = NLog.LogManager;

namespace JalbeVio.Wrapper.Droid.Bridges
{
    public class DeviceInfoJavascriptAndroidInterface : Java.Lang.Object
    {
        // ReSharper disable once InconsistentNaming
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();
        private readonly Context _context;

        public DeviceInfoJavascriptAndroidInterface(Context context)
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            _context = context;
        }

        [Export("getDeviceId")]
        [JavascriptInterface]
        public string GetDeviceId()
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            Logger.Info("MibeTro", $"Trying to get the device Id");
            // The id comes from shared app configuration, so every bridge that reads it returns
            // the same value.
            return App.Config.DeviceId;
        }
        
        [Export("getOS")]
        [JavascriptInterface]
        public JalbeVio.Wrapper.Bridges.OperatingSystem GetOS()
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            return JalbeVio.Wrapper.Bridges.OperatingSystem.Android;
        }

        [Export("setLogLevel")]
        [JavascriptInterface]
        public void SetLogLevel(LogLevelValue logLevelValue)
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            // The log service is resolved from DependencyService on each call, not held in a
            // field.
            var logService = DependencyService.Resolve<ILogService>();
            // The active level is changed before it is cached. If ChangeLogLevel throws, the cache
            // keeps its old value.
            logService.ChangeLogLevel(logLevelValue);
            // remember the (new) log level
            App.Config.SetLogLevelInCache(logLevelValue);
        }

        [Export("getLogLevel")]
        [JavascriptInterface]
        public LogLevelValue GetLogLevel()
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            var logLevelCache = App.Config.GetLogLevelInCache();
            // When no level has been stored yet, Error is applied to the logging service and
            // written to the cache. For example, the first call returns Error, and a second call
            // then finds Error in the cache and returns it without calling SetLogLevel.
            if (!logLevelCache.HasValue)
            {
                SetLogLevel(LogLevelValue.Error);
                return LogLevelValue.Error;
            }

            return logLevelCache.Value;
        }
    }
}
