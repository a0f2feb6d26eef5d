/*
 * Main script bridge for reading Belgian eID cards, taking pictures, reading ECGs from a
 * defibrillator, and storing key/value pairs in app storage. Slow work runs in the background and
 * the page polls for the result: startReadEid, then hasReadEid and getReadEid; startReadEcg, then
 * hasReadEcg and getEcg; takePicture, then hasFinishedTakingPicture and getPicture. IsReadingEid,
 * checked and set under LockObject, lets only one eID read start at a time. ReadBelgianEid picks a
 * reader from App.Config.EidReaderPreference and turns the card into JSON. The ECG result and its
 * ready flag are static, so they are shared by every instance.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Webkit;
using JalbeVio.Wrapper.Bridges;
using JalbeVio.Wrapper.Cameras;
using JalbeVio.Wrapper.Defibrillators;
using JalbeVio.Wrapper.Defibrillators.Factories;
using JalbeVio.Wrapper.Enums;
using JalbeVio.Wrapper.eIDReader;
using JalbeVio.Wrapper.Extensions;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using JalbeVio.Wrapper.Pages;
using JalbeVio.Wrapper.Resources;
using Java.Interop;
using Plugin.CurrentActivity;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using DependencyService = Xamarin.Forms.DependencyService;
using Math = System.Math;

namespace JalbeVio.Wrapper.Droid.Bridges
{
    public class MibeTroJavaScriptAndroidInterface : Java.Lang.Object, IBelgianEidServiceBridge
    {
        // ReSharper disable once InconsistentNaming
        private static readonly NLog.ILogger Logger = NLog.LogManager.GetCurrentClassLogger();
        private readonly Context _context;
        private readonly DefibrillatorPreference _defibrillatorPreference;
        private readonly IDefibrillatorFactory _defibrillatorFactory;
        private readonly ICameraBridge _cameraBridge;
        /// <summary>
        /// Static, so an ECG read finished by any instance sets it, and any instance's getEcg
        /// clears it.
        /// </summary>
        private static bool _readEcgStatus = false;
        /// <summary>
        /// Holds the Base64 text of the last finished ECG read. It is an empty string when that
        /// read returned no data.
        /// </summary>
        private static string _ecg = "";
        /// <summary>
        /// Guards only the check-and-set of IsReadingEid, so two concurrent calls cannot both start
        /// a read.
        /// </summary>
        private object LockObject { get; set; } = new object();

        /// <summary>
        /// Uses the application context when the bridge is created without one.
        /// </summary>
        public MibeTroJavaScriptAndroidInterface(): this(global::Android.App.Application.Context)  {}

        public MibeTroJavaScriptAndroidInterface(Context context)
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            _context = context;
            // The preference is read once here, so a later change in config does not affect this
            // instance's ECG reads.
            _defibrillatorPreference = App.Config.DefibrillatorPreference;
            _defibrillatorFactory = DependencyService.Resolve<IDefibrillatorFactory>();
            _cameraBridge = DependencyService.Resolve<ICameraBridge>();
        }

        [Export("readDeviceId")]
        [JavascriptInterface]
        public string GetDeviceId()
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            Logger.Info("MibeTro", $"Trying to get the device Id");
            return App.Config.DeviceId;
        }

        /// <summary>
        /// Set from the start of an eID read until its task ends. Both readEid and startReadEid use
        /// it, so one blocks the other.
        /// </summary>
        private bool IsReadingEid { get; set; } = false;
        /// <summary>
        /// JSON from the last background read. It is null when that read failed, and it stays until
        /// the next read overwrites it.
        /// </summary>
        private string BelgianEidString { get; set; }

        [Obsolete]
        [Java.Interop.Export("readEid"), global::Android.Webkit.JavascriptInterface]
        public string ReadEid()
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            lock (LockObject)
            {
                // A second caller while a read is running gets an empty JSON object at once.
                if (IsReadingEid)
                {
                    return "{}";
                }

                IsReadingEid = true;
            }

            Logger.Info("JalbeVio", $"Trying to read an EID");
            
            var task = ReadBelgianEid();
            // The continuation clears the flag when the read really ends, even if this method has
            // already given up waiting.
            task.ContinueWith(t => IsReadingEid = false);
            // Blocks the calling thread for up to 10 seconds. For example, a read that takes 15 s
            // makes this return "{}" at 10 s, and the flag is cleared at 15 s with the result
            // discarded.
            if (task.Wait(TimeSpan.FromSeconds(10)))
            {
                if (!string.IsNullOrWhiteSpace(task.Result))
                {
                    return task.Result;
                }
            }

            return "{}";
        }

        
        [Java.Interop.Export("startReadEid"), global::Android.Webkit.JavascriptInterface]
        public void StartReadEid()
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            lock (LockObject)
            {
                if (IsReadingEid)
                {
                    Logger.Info("JalbeVio", $"Already reading an EID");
                    return;
                }

                IsReadingEid = true;
            }

            Logger.Info("JalbeVio", $"Trying to read an EID");
            // Runs the read off the calling thread so the script call returns at once; the page
            // then polls hasReadEid.
            Task.Run(async () =>
            {
                try
                {
                    BelgianEidString = await ReadBelgianEid();
                }
                finally
                {
                    // Cleared in finally so that a failed read still allows a new one to start.
                    IsReadingEid = false;
                }
            });
        }

        /// <summary>
        /// Shows an EidDialog and runs the reader, both tied to one token source that cancels
        /// itself after 60 s. Whichever ends first (the dialog's auto-close, the reader, or the
        /// timeout) cancels the token. The result is null unless the reader completed successfully.
        /// </summary>
        private async Task<BelgianEid> ReadBelgianEidReaderWithCancel(IBelgianEidReaderWithCancel belgianEidReaderWithCancel)
        {
            BelgianEid belgianEid = null;
            using var cancellationTokenSource = new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(60));
            try
            {
                EidDialog eidDialog = new EidDialog(cancellationTokenSource);
                await PopupNavigation.Instance.PushAsync(eidDialog);
                        
                // When the dialog's auto-close task finishes, the token is cancelled so the reader
                // is told to stop.
                var autoCloseTask = eidDialog.AutoCloseTask.ContinueWith(
                    t =>
                    {
                        if (!cancellationTokenSource.IsCancellationRequested)
                        {
                            cancellationTokenSource.Cancel();
                        }
                    });
                var belgianEidTask = belgianEidReaderWithCancel
                    .StartReadEid(cancellationTokenSource.Token)
                    .ContinueWith(
                        t =>
                        {
                            // IsCompleted is also true for faulted and cancelled tasks, so the
                            // other two checks are what keep Result from being read on failure.
                            if (t.IsCompleted && !t.IsFaulted && !t.IsCanceled)
                            {
                                belgianEid = t.Result;
                            }
                            // Once the read ends, the shared token is cancelled, which signals the
                            // dialog that was given the same source.
                            if (!cancellationTokenSource.IsCancellationRequested)
                            {
                                cancellationTokenSource.Cancel();
                            }
                        });

                // Waits for both continuations before the using block disposes the token source
                // that they still touch.
                await Task.WhenAll(autoCloseTask, belgianEidTask);
            }
            catch (Java.Lang.Exception e)
            {
                Logger.Error(e);
            }

            return belgianEid;
        }

        private async Task<string> ReadBelgianEid()
        {
            using var stopWatch = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            try
            {
                BelgianEid belgianEid = null;
                // Unknown preference values fall back to the USB reader, the same as the Usb case.
                switch (App.Config.EidReaderPreference)
                {
                    case EidReaderPreference.Usb:
                        belgianEid = await BelgianEidUsbReader.ReadBelgianEid(_context, Logger);
                        break;
                    case EidReaderPreference.Bluetooth:
                        // Only the classic Bluetooth path turns the adapter on before reading.
                        EnableBluetooth();
                        belgianEid = await BelgianEidBluetoothReader.ReadBelgianEid(_context, Logger);
                        break;
                    case EidReaderPreference.BluetoothLe:
                        belgianEid = await ReadBelgianEidReaderWithCancel(new BelgianEidLeBluetoothReader(_context));
                        break;
                    case EidReaderPreference.Melledor:
                        belgianEid = await ReadBelgianEidReaderWithCancel(new BelgianEidLeBluetoothReaderNew());
                        break;
                    case EidReaderPreference.Toughpad:
                        belgianEid = await ReadBelgianEidReaderWithCancel(new BelgianEidToughpadReader());
                        break;
                    default:
                        belgianEid = await BelgianEidUsbReader.ReadBelgianEid(_context, Logger);
                        break;
                }

                // A toast is shown when no name was read. A card object with a blank name is still
                // returned as JSON, while a null card gives null.
                if (string.IsNullOrWhiteSpace(belgianEid?.Name))
                {
                    ShowAlertMessage(MobileResources.label_eid_could_not_be_read);
                }

                return belgianEid?.ToJsonString();
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return null;
            }
        }
        
        private void ShowAlertMessage(string message)
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            var activity = CrossCurrentActivity.Current.Activity;
            // Without a current activity there is no UI thread to post to, so the message is
            // dropped.
            if (activity == null)
            {
                return;
            }

            activity.RunOnUiThread(() =>
            {
                var toast = Android.Widget.Toast.MakeText(_context, message, Android.Widget.ToastLength.Long);
                toast.Show();
                // For some reason only 2 seconds are shown
                Task.Run(async () =>
                {
                    await Task.Delay(TimeSpan.FromSeconds(2));
                    toast.Show();
                });
            });
        }

        private void EnableBluetooth()
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            var adapter = global::Android.Bluetooth.BluetoothAdapter.DefaultAdapter;
            // Enable is called only when the adapter is off.
            if (!adapter.IsEnabled)
            {
                adapter.Enable();
            }
        }

        [Java.Interop.Export("hasReadEid"), global::Android.Webkit.JavascriptInterface]
        public bool HasReadEid()
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            // Also true before any read was started, so the page must also check what getReadEid
            // returns.
            return !IsReadingEid;
        }

        [Java.Interop.Export("getReadEid"), global::Android.Webkit.JavascriptInterface]
        public string GetReadEid()
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            // While a read is running, "{}" is returned even if an earlier result is stored. After
            // the read, a null or blank result also gives "{}".
            if (!IsReadingEid)
            {
                return string.IsNullOrWhiteSpace(BelgianEidString)
                    ? "{}"
                    : BelgianEidString;
            }

            return "{}";
        }

        [Export("takePicture")]
        [JavascriptInterface]
        public void TakePicture()
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            try
            {
                // Only Java exceptions are logged here; the page learns the outcome through
                // hasFinishedTakingPicture and getPicture.
                _cameraBridge.TakePicture();
            }
            catch (Java.Lang.Exception ex)
            {
                Logger.Error(ex);
            }
        }

        [Java.Interop.Export("hasFinishedTakingPicture"), global::Android.Webkit.JavascriptInterface]
        public bool HasFinishedTakingPicture()
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            return _cameraBridge.HasFinishedTakingPicture;
        }

        [Java.Interop.Export("getPicture"), global::Android.Webkit.JavascriptInterface]
        public string GetPicture()
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            return _cameraBridge.ThePicture;
        }

        [Export("getFromCache")]
        [JavascriptInterface]
        public string GetFromCache(string key)
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            // Key and value pass through unchanged to App.Config's storage, as in addToCache and
            // removeFromCache below.
            return App.Config.GetValueFromStorage(key);
        }

        [Export("addToCache")]
        [JavascriptInterface]
        public void AddToCache(string key, string value)
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            App.Config.SetValueInStorage(key, value);
        }

        [Export("removeFromCache")]
        [JavascriptInterface]
        public void RemoveFromCache(string key)
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            App.Config.RemoveValueFromStorage(key);
        }

        [Java.Interop.Export("canReadEcg"), global::Android.Webkit.JavascriptInterface]
        public bool CanReadEcg()
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            // Always reports false to the page.
            return false;
        }

        [Java.Interop.Export("startReadEcg"), global::Android.Webkit.JavascriptInterface]
        public void StartReadEcg()
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            try
            {
                // Started without waiting, so the script call returns before the ECG is read.
                Task.Run(async () =>
                {
                    try
                    {
                        // Bluetooth is switched on before the factory builds the device that
                        // matches the stored preference.
                        EnableBluetooth();
                        var ecgResult = await _defibrillatorFactory
                            .Get(_defibrillatorPreference)
                            .GetEcg();

                        // A failed read still falls through and sets the ready flag. With no data,
                        // the Base64 text is empty, so the page gets "" from getEcg after
                        // hasReadEcg is true.
                        if (!ecgResult.Success)
                        {
                            ShowAlertMessage(string.Format(MobileResources.error_failed_to_read_ecg, ecgResult.FailureReason));
                        }

                        // Data is sent to the page as Base64 text; a failed read has none.
                        _ecg = System.Convert.ToBase64String(ecgResult.Data ?? new byte[0]);
                        // The data is stored before the flag is set, so a poller that sees true
                        // reads the new text.
                        _readEcgStatus = true;
                    }
                    catch (Exceptions.AmbuWebException e)
                    {
                        ShowAlertMessage($"{e.Code} - {e.Message}");
                        Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
                    }
                    catch (Java.Lang.Exception e)
                    {
                        ShowAlertMessage(e.Message);
                        Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
                    }
                });
            }
            catch (AggregateException e)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
            }
        }

        [Java.Interop.Export("hasReadEcg"), global::Android.Webkit.JavascriptInterface]
        public bool HasReadEcg()
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            return _readEcgStatus;
        }

        [Java.Interop.Export("getEcg"), global::Android.Webkit.JavascriptInterface]
        public string GetEcg()
        {
            using var _ = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod()?.Name);
            // Returns an empty string until a read has finished.
            if (!_readEcgStatus)
            {
                return "";
            }

            // Reading consumes the result: the first call after a read returns the data, and a
            // second call returns "" until the next read finishes.
            _readEcgStatus = false;
            return _ecg;
        }
    }
}
