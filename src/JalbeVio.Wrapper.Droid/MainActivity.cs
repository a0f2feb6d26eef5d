/*
 * Android launcher activity that sets up the app's services and logging, starts the Xamarin.Forms
 * application, asks for permissions and manages the ZsEidLib SDK handle. OnCreate runs
 * Bootstrapping first: type registration, then logging setup, which resolves the support info, log
 * and device-info services. After that it switches theme, hooks process-wide exception handlers,
 * initializes the plugins, loads the App and starts permission requests without awaiting them.
 * Across the lifecycle, OnResume builds and initializes a new ZsEidLib into the static
 * ZsEidLibHandle and OnPause closes it and clears it. The handle is therefore non-null only
 * between a successful resume and the next pause.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using BE.Bridavan.Zseidlib;
using BE.Bridavan.Zseidlib.Domain;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using NLog;
using Plugin.CurrentActivity;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Rg.Plugins.Popup;
using JalbeVio.Wrapper.Bridges;
using JalbeVio.Wrapper.Bridges.Services;
using JalbeVio.Wrapper.Cameras;
using JalbeVio.Wrapper.Defibrillators;
using JalbeVio.Wrapper.Defibrillators.Factories;
using JalbeVio.Wrapper.Defibrillators.Pdf;
using JalbeVio.Wrapper.Defibrillators.Norderel.Helpers;
using JalbeVio.Wrapper.Droid.Services;
using JalbeVio.Wrapper.Ioc;
using JalbeVio.Wrapper.Logging.NLog.Services;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using JalbeVio.Wrapper.Logging.Services;
using JalbeVio.Wrapper.Pages.Support;
using JalbeVio.Wrapper.Services;
using JalbeVio.Wrapper.ViewModels.Support;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Log = Android.Util.Log;
using ILogService = JalbeVio.Wrapper.Logging.Services.ILogService;

namespace JalbeVio.Wrapper.Droid
{
    /// <summary>
    /// ConfigurationChanges keeps Android from recreating the activity on rotation, screen size or
    /// UI mode changes, so OnCreate and bootstrapping do not run again for them. SingleTop reuses
    /// the instance when a launch intent targets it while it is already on top. The activity starts
    /// with SplashTheme, and OnCreate replaces it.
    /// </summary>
    [Activity(Label = "AmbuWeb", Icon = "@drawable/icon", Theme = "@style/SplashTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode, LaunchMode =  LaunchMode.SingleTop)]
    public class MainActivity : FormsAppCompatActivity {

        /// <summary>
        /// Static NLog logger named after this class; the lifecycle stopwatches and both exception
        /// handlers share it.
        /// </summary>
        private static readonly NLog.ILogger Logger = LogManager.GetCurrentClassLogger();
        #region Bootstrapping

        /// <summary>
        /// Bootstraps this instance.
        /// </summary>
        private void Bootstrapping() {
            // Registration runs before logging setup because BootstrappingLogging resolves the
            // support info, log and device-info services.
            BootsTrappingIoc();
            BootstrappingLogging();
        }

        /// <summary>
        /// Bootstraps the ioc.
        /// </summary>
        private void BootsTrappingIoc() {
            // Interfaces map to their implementations here; view models and pages further down are
            // registered under their own type.
            IocContainer.RegisterType<ILogService, NLogService>();
            IocContainer.RegisterType<ILogRootPathService, LogRootPathService>();
            IocContainer.RegisterType<IClearBrowserCacheService, ClearBrowserCacheService>();
            IocContainer.RegisterType<ISupportInfoService, SupportInfoService>();
            IocContainer.RegisterType<IVersionProvider, AndroidVersionProvider>();
            IocContainer.RegisterType<IAlertService, AlertService>();
            IocContainer.RegisterType<IBluetoothHelper, BluetoothHelper>();
            IocContainer.RegisterType<IDefibrillatorFactory, DefibrillatorFactory>();
            IocContainer.RegisterType<IPdfGenerator, LocalPdfGenerator>();
            IocContainer.RegisterType<IPdfGeneratorConfig, PdfGeneratorConfig>();
            IocContainer.RegisterType<IImageHandlerService, ImageHandlerService>();
            IocContainer.RegisterType<ICamera, JalbeVio.Wrapper.Cameras.Camera>();
            IocContainer.RegisterType<ICameraBridge, CameraBridge>();
            IocContainer.RegisterType<IDefibrilatorBridge, DefibrilatorBridge>();
            IocContainer.RegisterType<IDefibrilatorBridgeConfig, DefibrilatorBridgeConfig>();
            IocContainer.RegisterType<IDeviceInfoBridge, DeviceInfoBridge>();
            IocContainer.RegisterType<IDeviceInfoBridgeConfig, DeviceInfoBridgeConfig>();
            IocContainer.RegisterType<eIDReader.IBelgianEidServiceBridge, Bridges.MibeTroJavaScriptAndroidInterface>();
            IocContainer.RegisterType<CameraViewModel>();
            IocContainer.RegisterType<DefibrillatorViewModel>();
            IocContainer.RegisterType<HttpClientViewModel>();
            IocContainer.RegisterType<LoggingViewModel>();
            IocContainer.RegisterType<SmartcardReaderViewModel>();
            IocContainer.RegisterType<SupportViewModel>();
            IocContainer.RegisterType<CameraPage>();
            IocContainer.RegisterType<DefibrillatorPage>();
            IocContainer.RegisterType<HttpClientPage>();
            IocContainer.RegisterType<LoggingPage>();
            IocContainer.RegisterType<SmartcardReaderPage>();
            IocContainer.RegisterType<SupportPage>();
            // Runs once, after every registration above.
            IocContainer.BuildContainer();
        }

        private void BootstrappingLogging() {

            // The support info is copied into a name/value dictionary that the log service
            // receives as properties at initialization.
            var supportInfo = DependencyService.Resolve<ISupportInfoService>();

            var properties = new Dictionary<string, string> {
                {"AmbuWebVersion",  supportInfo.SupportAmbuwebInfo.AmbuwebVersion},
                {"Version",         supportInfo.SupportAmbuwebInfo.Version},
                {"DeviceId",        supportInfo.SupportAmbuwebInfo.DeviceId},
                {"Environment",     supportInfo.SupportSettingInfo.Environment},
                {"Culture",         supportInfo.SupportSettingInfo.Language},
                {"Manufacturer",    supportInfo.SupportDeviceInfo.Manufacturer},
                {"Model",           supportInfo.SupportDeviceInfo.Model},
                {"Platform",        supportInfo.SupportDeviceInfo.Platform},
                {"PlatformVersion", supportInfo.SupportDeviceInfo.Version}
            };

            var logService = DependencyService.Resolve<ILogService>();
            var assembly = GetType().Assembly;
            var assemblyName = assembly.GetName().Name;
        
            logService.InitializeAndroid(
                assembly,
                assemblyName,
                properties);
        
            // GetValueOrDefault passes the default of the underlying type when no log level is
            // configured.
            logService.ChangeLogLevel(
                DependencyService.Resolve<IDeviceInfoBridgeConfig>().LogLevelValue
                                                                    .GetValueOrDefault());
        }

        #endregion

        /// <summary>
        /// Public static SDK handle written only by InitZsEidLib and CloseZsEidLib; it stays null
        /// after a failed init and after every pause.
        /// </summary>
        public static ZsEidLib ZsEidLibHandle = null;

        protected override void OnCreate(Bundle bundle) {
            // The stopwatch is stopped in finally, so it also stops when bootstrapping throws;
            // OnCreate has no catch, so that exception still propagates.
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try {
                Bootstrapping();
                // The theme must change before base.OnCreate, which creates the window with the
                // current theme; this replaces the splash theme from the attribute.
                SetTheme(Resource.Style.MainTheme);
                // Both handlers are attached only after Bootstrapping, so exceptions thrown during
                // bootstrapping do not reach them.
                AppDomain.CurrentDomain.UnhandledException += HandleUnhandledException;
                TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;
                // Keeps the display on for as long as this activity's window is visible.
                Window.AddFlags(WindowManagerFlags.KeepScreenOn);

                base.OnCreate(bundle);

                // The Essentials, Popup, Forms and CurrentActivity plugins are initialized with
                // this activity before LoadApplication creates the App.
                Xamarin.Essentials.Platform.Init(this, bundle);
                Popup.Init(this);
                Forms.Init(this, bundle);
                CrossCurrentActivity.Current.Init(this, bundle);

                LoadApplication(new App());
                UsbConnector.Initialize(this);

                // The returned task is discarded, so OnCreate does not wait for the permission
                // dialogs. The Essentials permission check-and-request runs on the main thread.
                _ = MainThread.InvokeOnMainThreadAsync(async () => await CheckAndRequestPermissions(new MyPermissions.AllPermissions()));

                // Location goes through Plugin.Permissions separately: the status check runs
                // first, and the continuation asks for the permission only when the status is not
                // Granted.
                _ = MainThread.InvokeOnMainThreadAsync(() => CrossPermissions.Current
                    .CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Location)
                    .ContinueWith(async task => {
                        if (task.Result != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                            await CrossPermissions.Current.RequestPermissionsAsync(Plugin.Permissions.Abstractions.Permission.Location);
                    })
                );
            }
            finally {
                stopWatch.Stop();
            }
        }


        /// <summary>
        /// Checks the and request permissions.
        /// </summary>
        /// <returns>The and request permissions.</returns>
        /// <param name="permission">Permission.</param>
        private async Task<Xamarin.Essentials.PermissionStatus> CheckAndRequestPermissions<T>(T permission)
            where T : Xamarin.Essentials.Permissions.BasePlatformPermission, new()
        {
            // The permission is checked first and requested only when it is not Granted; the
            // latest status is returned. For example, Denied is logged, the request runs, and
            // Granted is logged and returned; an already Granted status returns without any
            // prompt.
            var status = await permission.CheckStatusAsync();
            Logger.Info($"Permission '{permission.GetType()}' has status '{status}'");
            if (status != Xamarin.Essentials.PermissionStatus.Granted)
            {
                Logger.Info($"Asking permissions for '{permission.GetType()}'");
                status = await permission.RequestAsync();
                Logger.Info($"Permission '{permission.GetType()}' has status '{status}'");
            }
            return status;
        }

        private void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs args)
        {
            try {
                // Logging and flushing are wrapped, so a broken logger cannot throw out of the
                // handler. Flush pushes buffered NLog targets out before the process may end.
                Logger.Error(args.Exception);
                LogManager.Flush();
            } catch(Exception) {
                // we dont care
            }

            // Each inner exception's stack trace goes to the Android log under the tag "MibeTro",
            // which works even when NLog is unusable.
            args.Exception.InnerExceptions.ForEach(ie => Log.Error("MibeTro", ie.StackTrace));
        }

        /// <summary>
        /// Results go to Plugin.Permissions first, so its pending RequestPermissionsAsync calls can
        /// complete, and then to the base activity.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] global::Android.Content.PM.Permission[] grantResults)
        {
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
        
        /// <summary>
        /// The same pattern as the task handler: NLog errors are swallowed, and the stack trace is
        /// always written to the Android log under the tag "MibeTro".
        /// </summary>
        protected void HandleUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            var exception = (Exception)args.ExceptionObject;
            try {
                Logger.Error(exception);
                LogManager.Flush();
            } catch(Exception) {
                // we dont care
            }
            Log.Error("MibeTro", exception.StackTrace);
        }

        
        /// <summary>
        /// Each resume creates a fresh SDK handle after the base call. Any exception is logged and
        /// not rethrown, so resuming continues.
        /// </summary>
        protected override void OnResume() {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try {
                base.OnResume();
                InitZsEidLib();
            }
            catch (Exception e) {
                Logger.Error(e);
            }
            finally {
                stopWatch.Stop();
            }
        }
        
        /// <summary>
        /// The SDK is closed on every pause, so it lives only while the activity is in the
        /// foreground. Errors are logged rather than rethrown.
        /// </summary>
        protected override void OnPause() {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try {
                base.OnPause();
                CloseZsEidLib();
            }
            catch (Exception e) {
                Logger.Error(e);
            }
            finally {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// A new ZsEidLib is created with the application context and InitSDK is called on it. Any
        /// result other than Ok is logged as a warning, CloseSDK is attempted and the handle is set
        /// to null. Exceptions from the constructor or InitSDK also leave the handle null.
        /// </summary>
        private void InitZsEidLib() {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try {
                ZsEidLibHandle = new ZsEidLib(global::Android.App.Application.Context);
                ReturnCode retCode = ZsEidLibHandle.InitSDK();
                if (retCode != ReturnCode.Ok) {
                    Logger.Warn($"Initializing SDK returns {retCode}");
                    try {
                        // CloseSDK is wrapped separately, so a failure here cannot skip clearing
                        // the handle on the next line.
                        ZsEidLibHandle.CloseSDK();
                    }
                    catch (Exception ex) {
                        Logger.Error(ex);
                    }
                    ZsEidLibHandle = null;
                }
            }
            catch (Exception e) {
                Logger.Error(e);
                ZsEidLibHandle = null;
            }
            finally {
                stopWatch.Stop();
            }
        }

        private void CloseZsEidLib() {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try {
                // When the handle is null because initialization failed, this call throws; the
                // catch logs it and the finally still clears the handle.
                ReturnCode retCode = ZsEidLibHandle.CloseSDK();
                if (retCode != ReturnCode.Ok) {
                    Logger.Warn($"Closing SDK returns {retCode}");
                }
            }
            catch (Exception e) {
                Logger.Error(e);
            }
            finally {
                // The handle is cleared in finally, so it is null after every pause whether
                // closing succeeded, returned an error code or threw.
                ZsEidLibHandle = null;
                stopWatch.Stop();
            }
        }
    }
}
