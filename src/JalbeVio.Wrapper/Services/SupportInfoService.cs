/*
 * Gathers a one-time snapshot of diagnostic details for support: device hardware and OS data from
 * Xamarin.Essentials, app and server version numbers, and selected configuration values. The
 * constructor fills the three get-only info objects by calling one builder per object, so later
 * changes to the config or device are not reflected. Each builder is timed by a LoggingStopWatch
 * stopped in a finally block. Version lookups that fail fall back to fixed text rather than
 * aborting construction, while the other lookups let exceptions propagate out of the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalbeVio.Wrapper.Enums;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using JalbeVio.Wrapper.Logging.Services;
using JalbeVio.Wrapper.Models;
using NLog;
using Xamarin.Essentials;

namespace JalbeVio.Wrapper.Services
{
    public class SupportDeviceInfo
    {
        public string Manufacturer { get; set; }

        public string Model { get; set; }

        public string Name { get; set; }

        public string Platform { get; set; }

        public string Version { get; set; }

        public string Idiom { get; set; }

        public string Type { get; set; }
    }

    public class SupportAmbuwebInfo
    {
        public string AmbuwebVersion { get; set; }

        public string Version { get; set; }

        public string BuildNumber { get; set; }

        public string DeviceId { get; set; }
    }

    public class SupportSettingInfo
    {
        public string Environment { get; set; }

        public string Language { get; set; }

        public string SmartcardReader { get; set; }

        public String LogPathRoot { get; set; }
    }

    public class SupportInfoService : ISupportInfoService
    {
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();

        public SupportDeviceInfo SupportDeviceInfo { get; }
        public SupportAmbuwebInfo SupportAmbuwebInfo { get; }
        public SupportSettingInfo SupportSettingInfo { get; }

        private readonly ILogRootPathService _logRootPathService;
        private readonly IVersionProvider _versionProvider;

        public SupportInfoService(ILogRootPathService logRootPathService, IVersionProvider versionProvider)
        {

            // The stopwatch is stopped in finally, so timing ends whether construction succeeds or
            // throws.
            LoggingStopWatch stopWatch = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            try
            {
                // Both fields must be assigned before the builders run, since
                // GetSupportAmbuwebInfo reads _versionProvider and GetSupportSettingInfo reads
                // _logRootPathService; moving these lines below would hit null fields.
                _logRootPathService = logRootPathService;
                _versionProvider = versionProvider;
                SupportDeviceInfo = GetSupportDeviceInfo();
                SupportAmbuwebInfo = GetSupportAmbuwebInfo();
                SupportSettingInfo = GetSupportSettingInfo();
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        private SupportDeviceInfo GetSupportDeviceInfo()
        {
            LoggingStopWatch stopWatch = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            try
            {
                // Enum-typed device values are stored as their ToString text so the snapshot holds
                // only strings.
                return new SupportDeviceInfo
                {
                    Manufacturer = DeviceInfo.Manufacturer,
                    Model = DeviceInfo.Model,
                    Name = DeviceInfo.Name,
                    Platform = DeviceInfo.Platform.ToString(),
                    Version = DeviceInfo.Version.ToString(),
                    Idiom = DeviceInfo.Idiom.ToString(),
                    Type = DeviceInfo.DeviceType.ToString()
                };
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        private SupportAmbuwebInfo GetSupportAmbuwebInfo()
        {
            LoggingStopWatch stopWatch = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            try
            {
                // GetAmbuWebVersion blocks on a server call, so building this object, and
                // therefore the service constructor, waits for that request.
                return new SupportAmbuwebInfo
                {
                    AmbuwebVersion = GetAmbuWebVersion(),
                    Version = GetVersion(),
                    BuildNumber = GetBuildNumber(),
                    DeviceId = App.Config.DeviceId
                };
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        private string GetAmbuWebVersion()
        {
            try
            {
                // Blocks on the async call, run off the calling (UI) thread so its continuations
                // do not wait for that thread; any failure, including one wrapped in an
                // AggregateException, lands in the catch below.
                InfoModel infoModel = System.Threading.Tasks.Task.Run(() => App.AmbuWebInfoService.GetAmbuWebInfo()).Result;
                // A null info model and any exception both yield the same "No version found" text,
                // so the caller cannot tell them apart.
                if (infoModel != null)
                {
                    return infoModel.Version;
                }
                return "No version found";
            } catch (Exception e)
            {
                Logger.Error(e);
                return "No version found";
            }
        }

        private string GetVersion()
        {
            // Unlike the server version, failures here are not caught and propagate through the
            // constructor.
            return _versionProvider.GetVersion().ToString();
        }

        private string GetBuildNumber()
        {
            return _versionProvider.GetBuildNumber().ToString();
        }

        private SupportSettingInfo GetSupportSettingInfo()
        {
            LoggingStopWatch stopWatch = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            try
            {
                return new SupportSettingInfo
                {
                    Environment = GetDeviceMode(),
                    Language = App.Config.Culture,
                    SmartcardReader = GetSmartcardReader(),
                    LogPathRoot = _logRootPathService.RootPath
                };
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Known modes map to fixed names; any other value falls to the default text, for example
        /// an undefined value 9 gives "DeviceMode has value '9'".
        /// </summary>
        private string GetDeviceMode()
        {
            DeviceMode deviceMode = App.Config.DeviceMode;
            switch (deviceMode)
            {
                case DeviceMode.Development:
                    return "Development";
                case DeviceMode.AbiTest:
                    return "AbiTest";
                case DeviceMode.Test:
                    return "Test";
                case DeviceMode.Preview:
                    return "Preview";
                case DeviceMode.Production:
                    return "Production";
                default:
                    return $"DeviceMode has value '{deviceMode}'";
            }
        }

        /// <summary>
        /// Performs a reverse lookup, returning the dictionary key whose value equals the
        /// configured reader preference; for a map {"A": p1, "B": p2} with p2 selected, it returns
        /// "B".
        /// </summary>
        private string GetSmartcardReader()
        {
            Dictionary<string, EidReaderPreference> preferences = App.Config.PossibleEidReaderPreferences;
            EidReaderPreference smartcardReader = App.Config.EidReaderPreference;
            // The ContainsValue guard means Single below always finds at least one match; if two
            // keys share the selected value, Single throws instead.
            if (preferences.ContainsValue(smartcardReader))
            {
                return preferences.Single(r => r.Value == smartcardReader).Key;
            }
            
            // Without a match, the raw preference value is reported so support can still see what
            // is configured.
            return $"SmartcardReader has value '{smartcardReader}'";
        }
    }


}
