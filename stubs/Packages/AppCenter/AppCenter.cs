// Stand-in of Microsoft.AppCenter (+ .Analytics, .Crashes): telemetry goes to the NLog log instead of the App Center service.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        private static readonly NLog.ILogger Logger = NLog.LogManager.GetLogger("AppCenter");

        /// <summary>
        /// Logs the services started; the app secret is not used.
        /// </summary>
        public static void Start(string appSecret, params Type[] services)
        {
            Logger.Info($"AppCenter started with {string.Join(", ", services.Select(s => s.Name))}");
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        private static readonly NLog.ILogger Logger = NLog.LogManager.GetLogger("AppCenter.Analytics");

        /// <summary>
        /// Logs even if Start never named Analytics, while the App Center SDK ignores events until
        /// Analytics has been started.
        /// </summary>
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            var text = properties == null ? string.Empty : " " + string.Join(", ", properties.Select(p => $"{p.Key}={p.Value}"));
            Logger.Info($"TrackEvent {name}{text}");
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        private static readonly NLog.ILogger Logger = NLog.LogManager.GetLogger("AppCenter.Crashes");

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            var text = properties == null ? string.Empty : " " + string.Join(", ", properties.Select(p => $"{p.Key}={p.Value}"));
            Logger.Error(exception, $"TrackError{text}");
        }
    }
}
