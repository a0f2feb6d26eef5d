/*
 * Runs each defibrillator the factory returns against expected results. The Norderel one talks
 * over TCP to a Touch7Server loaded from touch7-data.json, which is created with port 0 and paired
 * at the Port it reports through the JALBEVIO_BLUETOOTH variable. Mock, None and an unsupported
 * preference are checked separately. The constructor pairs; Dispose restores the earlier value of
 * the variable and stops the server, so each test leaves the process environment as it found it.
 * PDF output is checked by pulling the shown strings out of the page content streams.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using JalbeVio.Wrapper.Defibrillators;
using JalbeVio.Wrapper.Defibrillators.Factories;
using JalbeVio.Wrapper.Defibrillators.Norderel.Helpers;
using JalbeVio.Wrapper.Defibrillators.Pdf;
using Stubs.Touch7;
using Xunit;

namespace JalbeVio.Wrapper.Tests.Defibrillators
{
    /// <summary>
    /// The defibrillators as the app gets them from DefibrillatorFactory; the Norderel one talks to
    /// the device stand-in (stubs/Touch7) paired through JALBEVIO_BLUETOOTH.
    /// </summary>
    public class DefibrillatorFactoryTests : IDisposable
    {
        /// <summary>
        /// Environment variable that holds the paired devices; the tests point it at the local TCP
        /// server.
        /// </summary>
        private const string PairedDevices = "JALBEVIO_BLUETOOTH";
        /// <summary>
        /// Upper bound for each device call: WaitAsync throws TimeoutException, so a hung
        /// connection fails the test instead of stalling the run.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);

        /// <summary>
        /// xUnit creates a new class instance for every test, so each test gets its own server and
        /// port.
        /// </summary>
        private readonly Touch7Server _server = new Touch7Server(0, Path.Combine(AppContext.BaseDirectory, "touch7-data.json"));
        /// <summary>
        /// Captured before the constructor overwrites it, so Dispose can put back whatever was
        /// there, including nothing.
        /// </summary>
        private readonly string _pairedBefore = Environment.GetEnvironmentVariable(PairedDevices);

        public DefibrillatorFactoryTests()
        {
            // The driver unpacks its event definitions there, as on the tablet.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            Pair($"127.0.0.1:{_server.Port}");
        }

        public void Dispose()
        {
            // A null saved value removes the variable, which restores the case where it was not
            // set before.
            Environment.SetEnvironmentVariable(PairedDevices, _pairedBefore);
            _server.Dispose();
        }

        private static void Pair(string address)
        {
            Environment.SetEnvironmentVariable(PairedDevices, address == null ? null : $"Norderel T7 104233={address}");
        }

        private static IDefibrillator Get(DefibrillatorPreference preference)
        {
            // A new factory for each call, built with a LocalPdfGenerator given null; only the
            // preference differs between tests.
            return new DefibrillatorFactory(new BluetoothHelper(), new LocalPdfGenerator(null)).Get(preference);
        }

        /// <summary>
        /// The strings shown on the PDF's pages, joined by spaces (a cell's wrapped lines too).
        /// </summary>
        private static string PdfText(byte[] pdf)
        {
            // iTextSharp reads the PDF from memory; page numbers start at 1, so the loop runs from
            // 1 to NumberOfPages inclusive.
            var reader = new iTextSharp.text.pdf.PdfReader(pdf);
            var text = new StringBuilder();
            for (var page = 1; page <= reader.NumberOfPages; page++)
            {
                // Latin-1 maps each byte to exactly one char, so the raw content stream converts
                // without decoding errors.
                var content = Encoding.Latin1.GetString(reader.GetPageContent(page));
                // Matches a parenthesised string literal followed by the Tj operator; inside it,
                // an escaped character is taken as a pair, so an escaped ")" does not end the
                // match. Strings shown through TJ arrays or in hex form are not picked up.
                foreach (Match m in Regex.Matches(content, @"\(((?:\\.|[^\\)])*)\)\s*Tj"))
                {
                    // Escaped parentheses are replaced first, then Regex.Unescape handles
                    // remaining escapes such as \n; a space after each string makes a wrapped
                    // cell's lines read as space-joined words.
                    text.Append(Regex.Unescape(m.Groups[1].Value.Replace("\\(", "(").Replace("\\)", ")"))).Append(' ');
                }
            }
            return text.ToString();
        }

        [Fact]
        public async Task Norderel_GetDateTime_ReturnsTheDevicesClock()
        {
            var result = await Get(DefibrillatorPreference.Norderel).GetDateTime().WaitAsync(Timeout);

            // FailureReason is the assertion message, so a failed device call shows its reason.
            Assert.True(result.Success, result.FailureReason);
            // The device clock is expected to be within one minute of the machine's clock either
            // way, so it is compared to now instead of a fixed time.
            Assert.InRange(result.Data, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public async Task Norderel_GetData_ReturnsTheTrendRowAtTheMomentsEvent()
        {
            // A02 (site departure) is at 10:16:30; the trend row before it is the one of 10:16:00.
            var result = await Get(DefibrillatorPreference.Norderel).GetData(DefibrillatorMeasurementMoment.SiteDeparture).WaitAsync(Timeout);

            Assert.True(result.Success, result.FailureReason);
            var d = result.Data;
            Assert.Equal((104.0, 94, 103.0, 112, 70, 14), (d.HeartRate, d.OxygenSaturation, d.OxygenPulse, d.BloodPressureSystole, d.BloodPressureDiastole, d.RespirationFrequency));
            // Temperature is a double, so it is compared to 3 decimal places.
            Assert.Equal(35.8, d.Temperature.Value, 3);
            Assert.Equal((2, 1), (d.NumberOfShocks, d.NumberOfROSC));
        }

        /// <summary>
        /// Site arrival (A01, 10:05:10) cuts at its event, before any shock or ROSC;
        /// Latest takes the newest trend row and every event.
        /// </summary>
        [Theory]
        [InlineData(DefibrillatorMeasurementMoment.SiteArrival, 0.0, 0, 0)]
        [InlineData(DefibrillatorMeasurementMoment.Latest, 89.0, 2, 1)]
        public async Task Norderel_GetData_ChoosesTheMoment(DefibrillatorMeasurementMoment moment, double heartRate, int shocks, int rosc)
        {
            var result = await Get(DefibrillatorPreference.Norderel).GetData(moment).WaitAsync(Timeout);

            Assert.True(result.Success, result.FailureReason);
            Assert.Equal((heartRate, shocks, rosc), (result.Data.HeartRate.Value, result.Data.NumberOfShocks.Value, result.Data.NumberOfROSC.Value));
        }

        [Fact]
        public async Task Norderel_GetSummary_ReturnsAPdfTableOfTrendRowsAndEvents()
        {
            // TRIP-7 is the job number the summary must print next to "Job N".
            var result = await Get(DefibrillatorPreference.Norderel).GetSummary("TRIP-7").WaitAsync(Timeout);

            Assert.True(result.Success, result.FailureReason);
            var text = PdfText(result.Data);
            // Trend row of 10:16:00 and the events; audit and AED messages are left out.
            foreach (var expected in new[] { "Job N", "TRIP-7", "14-03-24", "10:16:00", "112/70", "94 %", "A01 - Arrival on site", "150 J", "Shock advised", "Shock not advised", "Start record", "Total duration" })
            {
                // These are substring checks on the joined text; order and position on the page
                // are not checked.
                Assert.Contains(expected, text);
            }
            Assert.DoesNotContain("Self test passed", text);
            Assert.DoesNotContain("AED message", text);
        }

        [Fact]
        public async Task Norderel_GetEcg_ReturnsTheRestingEcg()
        {
            var result = await Get(DefibrillatorPreference.Norderel).GetEcg().WaitAsync(Timeout);

            Assert.True(result.Success, result.FailureReason);
            // The ECG must come back byte for byte equal to resting-ecg.pdf in the output folder.
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "resting-ecg.pdf")), result.Data);
        }

        [Theory]
        [InlineData(false, "No paired Defigard device")]
        [InlineData(true, "Could not connect")]
        public async Task Norderel_WithoutReachableDevice_FailsWithAReason(bool paired, string reason)
        {
            // Paired case: a port is taken and released again so that nothing listens there when
            // the driver connects.
            if (paired)
            {
                // Paired, but nothing listens on the port.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                // Port 0 lets the OS pick a free port; Stop releases it, leaving an address that
                // is expected to refuse connections.
                listener.Start();
                var port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                Pair($"127.0.0.1:{port}");
            }
            else
            {
                // Not-paired case: the variable is removed entirely.
                Pair(null);
            }

            var result = await Get(DefibrillatorPreference.Norderel).GetDateTime().WaitAsync(Timeout);

            Assert.False(result.Success);
            // Only part of the reason is checked, so further text in the message doesn't break the
            // test.
            Assert.Contains(reason, result.FailureReason);
        }

        [Fact]
        public async Task Mock_ServesEveryCall()
        {
            // Mock needs no server, so its calls are awaited without the timeout.
            var mock = Get(DefibrillatorPreference.Mock);

            var dateTime = await mock.GetDateTime();
            var data = await mock.GetData(DefibrillatorMeasurementMoment.SiteArrival);
            var summary = await mock.GetSummary("TRIP-7");
            var ecg = await mock.GetEcg();

            Assert.True(dateTime.Success && data.Success && summary.Success && ecg.Success);
            Assert.NotNull(data.Data.HeartRate);
            // The Mock summary uses the event text "Site arrival", unlike the device summary's
            // "Arrival on site".
            Assert.Contains("A01 - Site arrival", PdfText(summary.Data));
            Assert.NotEmpty(ecg.Data);
        }

        [Fact]
        public async Task None_FailsWithNoDefibrillator()
        {
            var result = await Get(DefibrillatorPreference.None).GetData(DefibrillatorMeasurementMoment.Latest);

            Assert.False(result.Success);
            // Here the whole failure reason is compared, not a part of it.
            Assert.Equal("No defibrillator", result.FailureReason);
        }

        [Theory]
        [InlineData(DefibrillatorPreference.Zoll)]
        public void UnsupportedPreference_IsRefused(DefibrillatorPreference preference)
        {
            // ThrowsAny accepts any exception type, so only the message is pinned down; the throw
            // has to come from Get, before any device call.
            var e = Assert.ThrowsAny<Exception>(() => Get(preference));

            Assert.Contains("not supported", e.Message);
        }

        /// <summary>
        /// A blood pressure or saturation cell is filled only from complete values.
        /// </summary>
        [Theory]
        [InlineData(120.0, 80.0, 97.0, "120/80", "97 %")]
        [InlineData(120.0, null, null, "", "")]
        public void SummaryRecordFormatter_FormatsOnlyCompleteValues(double? sys, double? dia, double? spo2, string bloodPressure, string saturation)
        {
            // sys, dia and spo2 follow the timestamp in this order; the last two values are left
            // null.
            var formatter = new SummaryRecordFormatter(new SummaryRecord("TRIP-7", "R1", new DateTime(2024, 3, 5, 14, 7, 9), sys, dia, spo2, null, null));

            // Date is day-month-two-digit-year and Time is 24-hour with seconds; with a systole
            // but no diastole the blood pressure cell is empty, and so is saturation when null.
            Assert.Equal((bloodPressure, saturation, "05-03-24", "14:07:09"), (formatter.BloodPressure, formatter.OxygenSaturation, formatter.Date, formatter.Time));
        }
    }
}
