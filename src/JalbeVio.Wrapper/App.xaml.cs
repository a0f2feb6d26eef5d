/*
 * Hosts the Xamarin.Forms application: the constructor sets the resource culture from the stored
 * configuration, installs the main page and asks Android to resize the window when the soft
 * keyboard opens. The lifecycle overrides keep the shared device status poller running only while
 * the app is in the foreground: started in OnStart and OnResume, stopped in OnSleep. OnStart also
 * starts App Center analytics and crash reporting. The static fields are shared services and
 * configuration that the rest of the wrapper reaches through App, for example App.Config. Each
 * entry point is timed by a LoggingStopWatch that is stopped in a finally block, so the timing is
 * logged even when the body throws.
 */
using EasyCrypto;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using NLog;
using NLog.Targets;
using Plugin.Settings;
using JalbeVio.Wrapper.Constants;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using JalbeVio.Wrapper.Models;
using JalbeVio.Wrapper.Pages;
using JalbeVio.Wrapper.Resources;
using JalbeVio.Wrapper.Services;
using System.Globalization;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using AndroidPlatformConfiguration = Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application;
using WindowSoftInputModeAdjust = Xamarin.Forms.PlatformConfiguration.AndroidSpecific.WindowSoftInputModeAdjust;

namespace JalbeVio.Wrapper
{
    public partial class App : Application
    {
        /// <summary>
        /// One logger for the class, named after it by NLog, used by every stopwatch below.
        /// </summary>
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();

        public App()
        {
            // Must run before anything else so the XAML-defined resources exist before the page is
            // created.
            InitializeComponent();// Required to use XAML

            // Timing starts before the try so the finally block can always stop it.
            LoggingStopWatch stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                Logger.Warn("App : ctor");

                // Must come before the main page is built so its texts are looked up in the
                // configured language; Config is a static field and is initialised before this
                // first use.
                MobileResources.Culture = new CultureInfo(Config.Culture);

                // The page is created after the culture has been set, not before.
                MainPage = new MibeTroMainPage();

                //Works only for android I think
                AndroidPlatformConfiguration.UseWindowSoftInputModeAdjust(On<Android>(), WindowSoftInputModeAdjust.Resize);
            }
            finally
            {
                // Stopped in finally so the constructor's duration is logged even if page creation
                // throws.
                stopWatch.Stop();
            }
        }

        protected override void OnStart()
        {
            // Same timing pattern as the constructor.
            LoggingStopWatch stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                // Handle when your app starts

                AppCenter.Start("android=<android-app-secret>;uwp=<uwp-app-secret>;ios=<ios-app-secret>", typeof(Analytics), typeof(Crashes));

                // Polling begins only after App Center has been started.
                DeviceStatusPoller.Start();
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Runs when the app goes to the background.
        /// </summary>
        protected override void OnSleep()
        {
            // Same timing pattern as the constructor.
            LoggingStopWatch stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                // Handle when your app sleeps

                DeviceStatusPoller.Stop();
            }
            finally
            {
                // Stopped in finally so the timing is logged even if stopping the poller throws.
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Runs when the app returns to the foreground after OnSleep.
        /// </summary>
        protected override void OnResume()
        {
            // Same timing pattern as the constructor.
            LoggingStopWatch stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                // Handle when your app resumes

                DeviceStatusPoller.Start();
            }
            finally
            {
                // Stopped in finally so the timing is logged even if restarting the poller throws.
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Settings-backed configuration shared by the whole app; the bridge configs and view
        /// models read and write it through App.Config.
        /// </summary>
        public static AppConfig Config = new AppConfig(CrossSettings.Current);

        /// <summary>
        /// Single shared instance for the whole app.
        /// </summary>
        public static TabletActivationService TabletActivationService = new TabletActivationService();

        /// <summary>
        /// Single shared instance for the whole app.
        /// </summary>
        public static AmbuWebInfoService AmbuWebInfoService = new AmbuWebInfoService();

        /// <summary>
        /// A single poller shared by all lifecycle handlers, so Start and Stop always act on the
        /// same object.
        /// </summary>
        public static DeviceStatusPoller DeviceStatusPoller = new DeviceStatusPoller();
    }
}
