/*
 * Integration tests that drive the SDK's Touch7Device against a Touch7Server listening on a local
 * port, plus one test that uses failing in-memory streams instead. InitializeAsync opens a TCP
 * connection and waits for the device to report IsConnected; DisposeAsync tears things down in
 * reverse order. Each request test awaits a device call under a fixed timeout and compares the
 * decoded reply with values from the server's data file. The push test subscribes to the events
 * first, then starts each push.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Norderel.SDK.Defigard.Touch7;
using Stubs.Touch7;
using Xunit;

namespace JalbeVio.Wrapper.Tests.Touch7
{
    /// <summary>
    /// The SDK's Touch7Device against the device stand-in (stubs/Touch7) on a free local port.
    /// </summary>
    public class Touch7DeviceTests : IAsyncLifetime
    {
        /// <summary>
        /// WaitAsync with this bound makes a missing reply fail the test after 10 s instead of
        /// hanging the run.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);
        /// <summary>
        /// Port 0 lets the operating system pick a free port, which InitializeAsync reads back
        /// through Port.
        /// </summary>
        private readonly Touch7Server _server = new Touch7Server(0, Path.Combine(AppContext.BaseDirectory, "touch7-data.json"));
        private readonly TcpClient _client = new TcpClient();
        private readonly Touch7Device _device = new Touch7Device();

        /// <summary>
        /// The loop allows 100 polls of 50 ms, about five seconds, before the assert fails.
        /// </summary>
        public async Task InitializeAsync()
        {
            await _client.ConnectAsync("127.0.0.1", _server.Port);
            await _device.Connect(_client.GetStream());
            // The device greets with Hello; until then the SDK sends nothing.
            for (var i = 0; i < 100 && !_device.IsConnected; i++)
            {
                await Task.Delay(50);
            }
            Assert.True(_device.IsConnected);
        }

        public async Task DisposeAsync()
        {
            // The device disconnects before its TCP client and the server are disposed.
            await _device.Disconnect();
            _client.Dispose();
            _server.Dispose();
        }

        /// <summary>
        /// A link that never greets and fails every read (a dropped connection), counting the reads.
        /// </summary>
        private sealed class DeadLink : Stream
        {
            /// <summary>
            /// This is a public field so that Interlocked and Volatile.Read can take it by ref. It
            /// is written on whichever thread the device reads from.
            /// </summary>
            public int Reads;

            public override int Read(byte[] buffer, int offset, int count)
            {
                Interlocked.Increment(ref Reads);
                // Each read fails, so the device's reader can never receive a Hello.
                throw new IOException("The link is down");
            }

            public override bool CanRead => true;
            public override bool CanSeek => false;
            public override bool CanWrite => true;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
            /// <summary>
            /// Writes succeed silently, so that any request the device sends does not fail.
            /// </summary>
            public override void Write(byte[] buffer, int offset, int count) { }
        }

        /// <summary>
        /// A failing link is polled at the pace of an idle one; connecting again before any Hello
        /// came, then disconnecting, leaves no reader behind.
        /// </summary>
        [Fact]
        public async Task ConnectAgainBeforeHelloThenDisconnect_StopsReadingFailingLinks()
        {
            var first = new DeadLink();
            var second = new DeadLink();
            var device = new Touch7Device();

            var watch = System.Diagnostics.Stopwatch.StartNew();
            await device.Connect(first);
            await Task.Delay(200);
            // A poll every 10 ms, however late the busy test run ends the delay; a loop without the pause reads thousands.
            Assert.InRange(Volatile.Read(ref first.Reads), 1, watch.ElapsedMilliseconds / 5);
            await device.Connect(second);
            await device.Disconnect();
            // The count is taken right after Disconnect. Any read on the second link after that
            // point would break the equality below.
            var reads = Volatile.Read(ref second.Reads);
            await Task.Delay(200);

            Assert.Equal(reads, Volatile.Read(ref second.Reads));
        }

        [Fact]
        public async Task SetPatientInfo_IsReturnedByGetPatientInfo()
        {
            // Single also asserts that the server reports exactly one intervention, whose Id the
            // patient query needs.
            var interventionId = (await _device.GetInterventionsAsync().WaitAsync(Timeout)).Single().Id;

            await _device.SetPatientInfoAsync(new Patient { Id = "P-42", Gender = PatientGender.Female, Age = 54, Name = "Janssens", FirstName = "Marie" }).WaitAsync(Timeout);
            var patient = await _device.GetPatientInfoAsync(interventionId).WaitAsync(Timeout);

            // Comparing tuples checks all five fields in one assertion.
            Assert.Equal(("P-42", PatientGender.Female, 54, "Janssens", "Marie"), (patient.Id, patient.Gender, patient.Age, patient.Name, patient.FirstName));
        }

        [Fact]
        public async Task StartedPushes_DeliverTrendsEventsAndWaves()
        {
            // TrySetResult keeps the first pushed value, and later pushes are ignored without
            // throwing.
            var trends = new TaskCompletionSource<TrendData>();
            var events = new TaskCompletionSource<Event>();
            var waves = new TaskCompletionSource<WaveData>();
            _device.PushTrends += (s, e) => trends.TrySetResult(e.TrendData);
            _device.PushEvent += (s, e) => events.TrySetResult(e.Event);
            _device.PushWaveData += (s, e) => waves.TrySetResult(e.WaveData);

            Assert.Equal(ResponseStatus.Success, await _device.StartPushTrendsAsync().WaitAsync(Timeout));
            Assert.Equal(ResponseStatus.Success, await _device.StartPushEventsAsync().WaitAsync(Timeout));
            Assert.Equal(ResponseStatus.Success, await _device.StartPushWaveDataAsync().WaitAsync(Timeout));

            // The stand-in replays its recording from the first trend row and the first event.
            var trend = await trends.Task.WaitAsync(Timeout);
            Assert.Equal(38, trend.TrendRecords.Single(r => r.TrendName == "HR").Value);
            // The SpO2 value is compared to three decimal places.
            Assert.Equal(82.0, trend.TrendRecords.Single(r => r.TrendName == "SPO2").Value, 3);
            Assert.Equal(0x5006, (await events.Task.WaitAsync(Timeout)).Tag);
            var wave = await waves.Task.WaitAsync(Timeout);
            Assert.Equal((64, 16), (wave.GetSamples(WaveSampleType.EcgII).SampleCount, wave.GetSamples(WaveSampleType.Spo2).SampleCount));

            Assert.Equal(ResponseStatus.Success, await _device.StopPushWaveDataAsync().WaitAsync(Timeout));
        }
    }
}
