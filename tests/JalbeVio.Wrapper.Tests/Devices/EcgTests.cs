/*
 * Checks the ECG, data and summary paths to the Norderel device through three of the app's
 * surfaces: the Android JavaScript bridge, the native defibrillator bridge called by name, and the
 * defibrillator view model. Each test instance starts a Touch7Server, pairs it through
 * JALBEVIO_BLUETOOTH and sets the static Config preference to Norderel. Dispose restores the
 * earlier preference and variable and stops the server. Bridges are built only after the
 * constructor has run, because a bridge takes the preference when it is created.
 */
using System;
using System.IO;
using JalbeVio.Wrapper.Defibrillators;
using JalbeVio.Wrapper.Droid.Bridges;
using JalbeVio.Wrapper.ViewModels.Support;
using Newtonsoft.Json.Linq;
using Stubs.Touch7;
using Xamarin.Forms;
using Xunit;

namespace JalbeVio.Wrapper.Tests.Devices
{
    /// <summary>
    /// The Norderel preference with the Touch7 stand-in running and paired (JALBEVIO_BLUETOOTH).
    /// </summary>
    [Collection("Forms")]
    public class EcgTests : IDisposable
    {
        private const string PairedDevices = "JALBEVIO_BLUETOOTH";

        private readonly Touch7Server _server = new Touch7Server(0, Path.Combine(AppContext.BaseDirectory, "touch7-data.json"));
        private readonly string _pairedBefore = Environment.GetEnvironmentVariable(PairedDevices);
        /// <summary>
        /// Saved so Dispose can restore it, since Config is static and shared by every test in the
        /// process.
        /// </summary>
        private readonly DefibrillatorPreference _preferenceBefore = global::JalbeVio.Wrapper.App.Config.DefibrillatorPreference;

        public EcgTests()
        {
            // The driver unpacks its event definitions there, as on the tablet.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            Environment.SetEnvironmentVariable(PairedDevices, $"Norderel T7 104233=127.0.0.1:{_server.Port}");
            // Has to be set before any bridge is created, because the bridge reads it at
            // construction.
            global::JalbeVio.Wrapper.App.Config.DefibrillatorPreference = DefibrillatorPreference.Norderel;
        }

        public void Dispose()
        {
            global::JalbeVio.Wrapper.App.Config.DefibrillatorPreference = _preferenceBefore;
            Environment.SetEnvironmentVariable(PairedDevices, _pairedBefore);
            _server.Dispose();
        }

        /// <summary>
        /// The bridge takes the preference when the WebView's renderer creates it, as here.
        /// </summary>
        [Fact]
        public void MibeTroBridge_ReadEcg_GivesTheRestingEcgOnce()
        {
            // Built directly with the Android application context, the way the WebView's renderer
            // creates it.
            var bridge = new MibeTroJavaScriptAndroidInterface(Android.App.Application.Context);

            // startReadEcg only starts the read; hasReadEcg is polled until it turns true.
            Inputs.Call(bridge, "startReadEcg");
            Assert.True(Inputs.WaitFor(() => (bool)Inputs.Call(bridge, "hasReadEcg")));

            // getEcg returns the PDF as Base64 and consumes it: afterwards hasReadEcg is false and
            // a second getEcg is empty.
            Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "resting-ecg.pdf"))), Inputs.Call(bridge, "getEcg"));
            Assert.False((bool)Inputs.Call(bridge, "hasReadEcg"));
            Assert.Equal("", Inputs.Call(bridge, "getEcg"));
        }

        /// <summary>
        /// A read that fails after one that worked: the page is told, and gets no ECG (not the earlier one).
        /// </summary>
        [Fact]
        public void MibeTroBridge_ReadEcgFailing_AlertsAndGivesNoEcg()
        {
            var bridge = new MibeTroJavaScriptAndroidInterface(Android.App.Application.Context);
            Inputs.Call(bridge, "startReadEcg");
            Assert.True(Inputs.WaitFor(() => (bool)Inputs.Call(bridge, "hasReadEcg")));
            // The first read succeeds and leaves an ECG behind, so the test can show that the
            // failing read does not hand it out.
            Assert.NotEqual("", Inputs.Call(bridge, "getEcg"));
            // Removing the pairing makes the next read fail.
            Environment.SetEnvironmentVariable(PairedDevices, null);
            var toasts = new System.Collections.Generic.List<string>();
            // Collects toast texts instead of showing them; finally resets it so later tests don't
            // record into this list.
            Android.Widget.Toast.Shown = toasts.Add;
            try
            {
                Inputs.Call(bridge, "startReadEcg");
                Assert.True(Inputs.WaitFor(() => (bool)Inputs.Call(bridge, "hasReadEcg")));

                Assert.Equal("", Inputs.Call(bridge, "getEcg"));
                // Only the text before the first "{" placeholder is compared, because the rest is
                // filled in when the toast is shown.
                Assert.Contains(toasts, t => t.StartsWith(Resources.MobileResources.error_failed_to_read_ecg.Split('{')[0]));
            }
            finally
            {
                Android.Widget.Toast.Shown = null;
            }
        }

        [Fact]
        public void NativeDefibrillatorBridge_GivesDataAndSummaryAsJson()
        {
            // Inputs.Call reaches the bridge by name; the preference is set on it before the data
            // calls.
            Inputs.Call("nativeDefibrillator", "setPreference", DefibrillatorPreference.Norderel);

            // Each answer is JSON with success, failureReason and data; the summary's data holds
            // the PDF in Base64.
            var data = JObject.Parse((string)Inputs.Call("nativeDefibrillator", "getData", DefibrillatorMeasurementMoment.Latest));
            var summary = JObject.Parse((string)Inputs.Call("nativeDefibrillator", "getSummary", "TRIP-7"));

            Assert.True((bool)data["success"], (string)data["failureReason"]);
            Assert.Equal((89.0, 2), ((double)data["data"]["heartRate"], (int)data["data"]["numberOfShocks"]));
            Assert.True((bool)summary["success"], (string)summary["failureReason"]);
            Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(Convert.FromBase64String((string)summary["data"])));
        }

        [Fact]
        public void DefibrillatorPage_ThreeButtons_ShowDateTimeDataAndSummary()
        {
            var viewModel = DependencyService.Resolve<DefibrillatorViewModel>();

            // Each status is checked right after its command runs, so the commands must have
            // finished when Execute returns.
            viewModel.GetDateTimeCommand.Execute(null);
            Assert.Equal("Succes", viewModel.ExecutionStatus);
            viewModel.GetDataCommand.Execute(null);
            Assert.Equal("Succes", viewModel.ExecutionStatus);
            viewModel.GetSummaryCommand.Execute(null);
            Assert.Equal("Succes", viewModel.ExecutionStatus);

            Assert.InRange(viewModel.DateTime, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            Assert.Equal(89.0, viewModel.DefibrillatorData.HeartRate);
            // The summary is shown as hex bytes, and 25 50 44 46 is the "%PDF" header.
            Assert.StartsWith("25 50 44 46", viewModel.Summary);
        }
    }
}
