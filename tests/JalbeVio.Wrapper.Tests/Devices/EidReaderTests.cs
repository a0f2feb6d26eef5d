using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using JalbeVio.Wrapper.Enums;
using JalbeVio.Wrapper.Resources;
using JalbeVio.Wrapper.ViewModels.Support;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xunit;

namespace JalbeVio.Wrapper.Tests.Devices
{
    /// <summary>
    /// The eID card read through the CCID reader stand-in behind each reader: USB, Bluetooth classic, and the
    /// vendor SDK stand-ins of CardEase BLE, Melledor and Toughpad.
    /// </summary>
    [Collection("Forms")]
    public class EidReaderTests : IDisposable
    {
        private readonly List<string> _toasts = new List<string>();

        public EidReaderTests()
        {
            Android.Widget.Toast.Shown = _toasts.Add;
        }

        public void Dispose()
        {
            Android.Widget.Toast.Shown = null;
            Environment.SetEnvironmentVariable(Inputs.Card, null);
        }

        [Theory]
        [InlineData(EidReaderPreference.Usb, true)]
        [InlineData(EidReaderPreference.Bluetooth, true)]
        [InlineData(EidReaderPreference.Usb, false)]
        [InlineData(EidReaderPreference.Bluetooth, false)]
        [InlineData(EidReaderPreference.BluetoothLe, true)]
        [InlineData(EidReaderPreference.Melledor, true)]
        [InlineData(EidReaderPreference.Toughpad, true)]
        [InlineData(EidReaderPreference.Toughpad, false)]
        public async Task SmartcardReaderPage_GetEid_ShowsTheCardOrTellsItCouldNotBeRead(EidReaderPreference reader, bool cardInserted)
        {
            Environment.SetEnvironmentVariable(Inputs.Card, cardInserted ? Inputs.MakeCard() : null);
            var viewModel = DependencyService.Resolve<SmartcardReaderViewModel>();
            viewModel.SelectedSmartCardReaderType = viewModel.SmartCardReaderTypeList.Single(t => t.Value == reader);

            // In the foreground, as the user has it (the Melledor SDK lives from resume to pause).
            Tests.App.FormsFixture.Activity.PerformResume();
            try
            {
                await viewModel.OnGetEid().WaitAsync(TimeSpan.FromSeconds(20));
            }
            finally
            {
                Tests.App.FormsFixture.Activity.PerformPause();
            }

            var eid = viewModel.BelgianEid;
            Assert.Equal(reader, global::JalbeVio.Wrapper.App.Config.EidReaderPreference);
            Assert.False(viewModel.IsBusy);
            if (cardInserted)
            {
                Assert.Equal("Done reading card...", viewModel.ExecutionStatus);
                Assert.Equal(
                    new[] { "Peeters", "Jan", "Karel", "80050112345", "1980-05-01T00:00:00", "Kerkstraat", "12", "3000", "Leuven" },
                    new[] { eid.Name, eid.Firstname, eid.Middlenames, eid.NationalNumber, eid.DateOfBirth, eid.Street, eid.HouseNumber, eid.ZipCode, eid.Municipality });
                Assert.Empty(_toasts);
            }
            else
            {
                Assert.Equal("No card info read !!!", viewModel.ExecutionStatus);
                // Shown again 2 s later to stay long on screen (that second show must not reach the next test).
                Assert.True(Inputs.WaitFor(() => _toasts.Count(t => t == MobileResources.label_eid_could_not_be_read) == 2));
            }
        }

        [Fact]
        public void FrontOfficeBridge_ReadsTheCardPolledAndBlocking_AndTheDeviceId()
        {
            Environment.SetEnvironmentVariable(Inputs.Card, Inputs.MakeCard());
            global::JalbeVio.Wrapper.App.Config.EidReaderPreference = EidReaderPreference.Usb;
            var bridge = Inputs.FrontOffice().JavascriptInterfaces["mibeTroNative"];
            Tests.App.FormsFixture.EnsureLogging();
            var log = new NLog.Targets.MemoryTarget("eidReaderLog") { Layout = "${message}" };
            NLog.LogManager.Configuration.AddRule(NLog.LogLevel.Info, NLog.LogLevel.Fatal, log);
            NLog.LogManager.ReconfigExistingLoggers();

            Inputs.Call(bridge, "startReadEid");
            Assert.True(Inputs.WaitFor(() => (bool)Inputs.Call(bridge, "hasReadEid")));
            var json = (string)Inputs.Call(bridge, "getReadEid");
            NLog.LogManager.Configuration.RemoveTarget(log.Name);
            NLog.LogManager.ReconfigExistingLoggers();
            // The reader's steps reach the log with their text.
            Assert.Contains("JalbeVio: CCID : Trying to read identity", log.Logs);

            var eid = JObject.Parse(json);
            Assert.Equal(("80050112345", "Peeters", "Jan", "Kerkstraat", "12", "3000", "Leuven"),
                ((string)eid["nationalNumber"], (string)eid["name"], (string)eid["firstname"], (string)eid["street"], (string)eid["houseNumber"], (string)eid["zipCode"], (string)eid["municipality"]));
            Assert.Equal(json, Inputs.Call(bridge, "readEid"));
            Assert.Equal(global::JalbeVio.Wrapper.App.Config.DeviceId, Inputs.Call(bridge, "readDeviceId"));
        }

        /// <summary>
        /// A reader answering from a script: each command the app writes (message type, then the
        /// APDU in hex) is recorded, and the next scripted reply goes back with its sequence number
        /// (the last one again once the script ends; type 0: the reader is gone).
        /// </summary>
        private sealed class ScriptedReader : eIDReader.BelgianEidReader
        {
            private readonly Queue<(byte Type, string Data)> _replies;
            private byte[] _reply;

            public ScriptedReader(params (byte Type, string Data)[] replies)
            {
                _replies = new Queue<(byte, string)>(replies);
            }

            public List<string> Sent { get; } = new List<string>();

            protected override void WriteApduCommand(byte[] command)
            {
                Sent.Add(Convert.ToHexString(command.Take(1).Concat(command.Skip(10)).ToArray()));
                var (type, data) = _replies.Count > 1 ? _replies.Dequeue() : _replies.Peek();
                if (type == 0)
                    throw new System.IO.IOException("The reader is gone");
                var bytes = Convert.FromHexString(data);
                _reply = new byte[] { type, (byte)bytes.Length, 0, 0, 0, 0, command[6], 0, 0, 0 }.Concat(bytes).ToArray();
            }

            protected override int ReadApduCommandResult(byte[] dataBlock)
            {
                _reply.CopyTo(dataBlock, 0);
                return _reply.Length;
            }

            protected override void LogInfo(string info)
            {
            }

            protected override void LogDebug(string debug)
            {
            }

            protected override void LogError(string error)
            {
            }
        }

        /// <summary>
        /// READ BINARY starts with Le 0; 6C xx repeats the offset with Le xx, 6B ends the file, and
        /// a file whose SELECT fails is read as empty.
        /// </summary>
        [Fact]
        public void BelgianEidReader_RetriesOn6C_EndsOn6B_SkipsAFileWhoseSelectFails()
        {
            var identity = Convert.ToHexString(Inputs.Tlv((7, "Peeters")));
            var reader = new ScriptedReader(
                (0x81, ""), (0x80, "3B9813400AA503010101AD1311"),
                (0x80, "9000"), (0x80, "6C09"), (0x80, identity + "9000"), (0x80, "6B00"),
                (0x80, "6A82"),
                (0x81, ""));

            var eid = reader.ReadEid();

            Assert.Equal(new[]
            {
                "63", "62",
                "6F00A4080C063F00DF014031", "6F00B0000000", "6F00B0000009", "6F00B0000909",
                "6F00A4080C063F00DF014033",
                "63"
            }, reader.Sent);
            Assert.Equal("Peeters", eid.Name);
            Assert.Null(eid.Municipality);
        }

        /// <summary>
        /// A READ BINARY answered by a status word alone ends the file (its offset would not move);
        /// a reader that fails mid-read fails the read instead of giving an empty card.
        /// </summary>
        [Fact]
        public void BelgianEidReader_EndsAFileOnAReplyWithoutData_FailsWhenTheReaderFails()
        {
            var reader = new ScriptedReader((0x81, ""), (0x80, "3B9813400AA503010101AD1311"), (0x80, "9000"));
            Assert.True(Task.Run(reader.ReadEid).Wait(TimeSpan.FromSeconds(5)));
            Assert.Equal(2, reader.Sent.Count(c => c == "6F00B0000000"));

            var failing = new ScriptedReader((0x81, ""), (0x80, "3B9813400AA503010101AD1311"), (0x80, "9000"), (0, ""));
            Assert.Throws<System.IO.IOException>(() => failing.ReadEid());
        }

        [Fact]
        public void EidDialog_OpenedWithAnEndedToken_ClosesItself()
        {
            using var token = new System.Threading.CancellationTokenSource();
            token.Cancel();
            var dialog = new Pages.EidDialog(token);
            Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(dialog).Wait();

            Assert.True(Inputs.WaitFor(() => !Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Contains(dialog), 5));
        }
    }
}
