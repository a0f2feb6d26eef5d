// Stand-in of the Norderel Defigard Touch7 defibrillator: the device end of the protocol over TCP (framed by the SDK's own ProtocolHandler), answering from touch7-data.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Norderel.SDK.Defigard.Touch7;
using Norderel.SDK.Defigard.Touch7.Protocol;

namespace Stubs.Touch7
{
    /// <summary>
    /// Listens on 127.0.0.1:port; every connection is greeted with Hello and gets answers to its
    /// requests. Patient information set by a client is kept for the life of the process.
    /// </summary>
    public sealed class Touch7Server : IDisposable
    {
        private const int ChunkSize = 1024;
        private readonly TcpListener listener;
        private readonly CancellationTokenSource stop = new CancellationTokenSource();
        private readonly DeviceData data;
        private readonly string dataFolder;

        public Touch7Server(int port, string dataPath)
        {
            dataFolder = Path.GetDirectoryName(Path.GetFullPath(dataPath));
            var options = new JsonSerializerOptions { Converters = { new JsonStringEnumConverter() } };
            data = JsonSerializer.Deserialize<DeviceData>(File.ReadAllText(dataPath), options);
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            _ = AcceptAsync();
        }

        /// <summary>
        /// The port bound, also when 0 asked for a free one.
        /// </summary>
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public void Dispose()
        {
            stop.Cancel();
            listener.Stop();
        }

        private async Task AcceptAsync()
        {
            while (!stop.IsCancellationRequested)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync(stop.Token);
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => new Connection(this, client).RunAsync(stop.Token));
            }
        }

        private sealed class Connection
        {
            private readonly Touch7Server server;
            private readonly TcpClient client;
            private readonly NetworkStream stream;
            private readonly ProtocolHandler handler = new ProtocolHandler();
            private readonly Dictionary<MessageId, CancellationTokenSource> pushes = new Dictionary<MessageId, CancellationTokenSource>();

            public Connection(Touch7Server server, TcpClient client)
            {
                this.server = server;
                this.client = client;
                stream = client.GetStream();
                handler.MessageReceived += (s, e) => Answer(e.Message);
            }

            private DeviceData Data => server.data;
            private InterventionData Intervention => server.data.Intervention;

            public async Task RunAsync(CancellationToken token)
            {
                Console.WriteLine($"Connected: {client.Client.RemoteEndPoint}");
                try
                {
                    SendHello();
                    var buffer = new byte[4096];
                    int read;
                    while ((read = await stream.ReadAsync(buffer, 0, buffer.Length, token)) > 0)
                    {
                        handler.AddData(buffer.Take(read).ToArray());
                    }
                }
                catch (Exception e) when (e is IOException || e is OperationCanceledException || e is ObjectDisposedException)
                {
                }
                finally
                {
                    lock (pushes)
                    {
                        foreach (var push in pushes.Values) push.Cancel();
                    }
                    client.Dispose();
                    Console.WriteLine("Disconnected");
                }
            }

            private void Answer(DefigardMessage request)
            {
                var headerData = request.FrameHeader.HeaderData;
                Console.WriteLine($"Request {request.MessageId}");
                switch (request.MessageId)
                {
                    case MessageId.GetCurrentTime:
                        Send(Header(MessageId.GetCurrentTime, E_epcr_frame_info_message_type.EPCR_FI_MT_RESPONSE, Bytes(w => w.WriteDateTime(DateTime.Now))), null);
                        break;
                    case MessageId.GetDeviceInformation:
                        Send(Header(MessageId.GetDeviceInformation), Bytes(w =>
                        {
                            WriteTlv(w, 0x1300, Data.Device.SerialNumber);
                            WriteTlv(w, 0x1301, Data.Device.DeviceName);
                            WriteTlv(w, 0x1303, Data.Device.VersionSoftware);
                            WriteTlv(w, 0x1304, Data.Device.VersionHardware);
                        }));
                        break;
                    case MessageId.GetInterventions:
                        Send(Header(MessageId.GetInterventions), Bytes(w =>
                        {
                            w.Write(Id32(Intervention.Id));
                            w.Write((ushort)Intervention.Index);
                            w.WriteDateTime(Intervention.Start);
                        }));
                        break;
                    case MessageId.TrendFormat:
                        Send(Header(MessageId.TrendFormat), Bytes(w =>
                        {
                            w.Write((ushort)Intervention.TrendFormats.Count);
                            Intervention.TrendFormats.ForEach(f => w.Write((ushort)f.Trend));
                            Intervention.TrendFormats.ForEach(f => w.Write((short)f.ScaleExponent));
                            Intervention.TrendFormats.ForEach(f => w.Write((ushort)f.ScaleFactor));
                        }));
                        break;
                    case MessageId.TrendData:
                        AnswerTrends(IdOf(headerData));
                        break;
                    case MessageId.SEMAEventData:
                        AnswerEvents(IdOf(headerData));
                        break;
                    case MessageId.GetPatientInformation:
                        AnswerPatient(IdOf(headerData));
                        break;
                    case MessageId.SetPatientInformation:
                        SetPatient(request.Payload);
                        Send(Header(MessageId.SetPatientInformation), null);
                        break;
                    case MessageId.GetStoredEcgs:
                        var ecgs = IdOf(headerData) == Intervention.Id ? Intervention.RestingEcgs : new List<RestingEcgData>();
                        SendChunked(Header(MessageId.GetStoredEcgs), Bytes(w => ecgs.ForEach(ecg =>
                        {
                            w.Write(Id32(Intervention.Id));
                            w.WriteDateTime(Intervention.Start.AddSeconds(ecg.At));
                            w.Write(Encoding.UTF8.GetBytes(ecg.Info).Concat(new byte[128]).Take(128).ToArray());
                        })));
                        break;
                    case MessageId.GetRestingEcg:
                        AnswerRestingEcg(headerData);
                        break;
                    case MessageId.PushRequest:
                        AnswerPushRequest(headerData, request.Payload);
                        break;
                    default:
                        Send(Header(request.MessageId, status: E_epcr_frame_rep_stat.EPCR_F_RS_UNSUP_REQ), null);
                        break;
                }
            }

            /// <summary>
            /// Reply header data: id(32), the request's start filter(10), interval in ms(4), first row time(10).
            /// Payload: the 0x2000 marker, then per row one value(4) and status(1) per trend format.
            /// </summary>
            private void AnswerTrends(string id)
            {
                var known = id == Intervention.Id;
                var header = Header(MessageId.TrendData, headerData: Bytes(w =>
                {
                    w.Write(Id32(id));
                    w.WriteDateTime();
                    w.Write((uint)(Intervention.TrendIntervalSeconds * 1000));
                    w.WriteDateTime(known ? Intervention.Start : DateTime.Now);
                }), status: known ? E_epcr_frame_rep_stat.EPCR_F_RS_SUCCESS : E_epcr_frame_rep_stat.EPCR_F_RS_OUTOFRANGE);
                SendChunked(header, Bytes(w =>
                {
                    w.Write((ushort)0x2000);
                    if (known) Intervention.Trends.ForEach(row => WriteTrendRow(w, row));
                }));
            }

            /// <summary>
            /// Reply header data: id(32), the request's start filter(10), device time(4), reference time(10).
            /// Each event: tag(2), size(2) = 4 + content length, type(1), ms after the reference(4), content.
            /// </summary>
            private void AnswerEvents(string id)
            {
                var known = id == Intervention.Id;
                var header = Header(MessageId.SEMAEventData, headerData: Bytes(w =>
                {
                    w.Write(Id32(id));
                    w.WriteDateTime();
                    w.Write(0u);
                    w.WriteDateTime(known ? Intervention.Start : DateTime.Now);
                }), status: known ? E_epcr_frame_rep_stat.EPCR_F_RS_SUCCESS : E_epcr_frame_rep_stat.EPCR_F_RS_OUTOFRANGE);
                SendChunked(header, Bytes(w =>
                {
                    if (known) Intervention.Events.ForEach(e => WriteEvent(w, e, (uint)(e.At * 1000)));
                }));
            }

            private void AnswerPatient(string id)
            {
                var known = id == Intervention.Id;
                var patient = known ? Intervention.Patient : new Patient();
                Send(Header(MessageId.GetPatientInformation, headerData: Id32(id),
                        status: known ? E_epcr_frame_rep_stat.EPCR_F_RS_SUCCESS : E_epcr_frame_rep_stat.EPCR_F_RS_OUTOFRANGE),
                    Bytes(w =>
                    {
                        lock (patient)
                        {
                            WriteTlv(w, (ushort)TagId.PatientId, patient.Id);
                            WriteTlv(w, (ushort)TagId.PatientGender, new[] { (byte)patient.Gender });
                            WriteTlv(w, (ushort)TagId.PatientAge, new[] { (byte)patient.Age });
                            WriteTlv(w, (ushort)TagId.PatientName, patient.Name);
                            WriteTlv(w, (ushort)TagId.PatientFirstName, patient.FirstName);
                            WriteTlv(w, (ushort)TagId.PatientType, new[] { (byte)patient.Type });
                        }
                    }));
            }

            /// <summary>
            /// The request names no intervention: it is the patient of the current (recorded) one.
            /// </summary>
            private void SetPatient(byte[] payload)
            {
                var patient = Intervention.Patient;
                using var reader = new BinaryReader(new MemoryStream(payload));
                lock (patient)
                {
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        var tag = (TagId)reader.ReadUInt16();
                        var value = reader.ReadBytes(reader.ReadUInt16());
                        var text = Encoding.UTF8.GetString(value).TrimEnd('\0');
                        switch (tag)
                        {
                            case TagId.PatientId: patient.Id = text; break;
                            case TagId.PatientGender: patient.Gender = (PatientGender)value[0]; break;
                            case TagId.PatientAge: patient.Age = value[0]; break;
                            case TagId.PatientName: patient.Name = text; break;
                            case TagId.PatientFirstName: patient.FirstName = text; break;
                            case TagId.PatientType: patient.Type = (PatientType)value[0]; break;
                        }
                    }
                }
            }

            /// <summary>
            /// Request header data: id(32), recording time(10), format(1). The one stored rendition of
            /// the ECG is sent whatever the format.
            /// </summary>
            private void AnswerRestingEcg(byte[] headerData)
            {
                using var reader = new BinaryReader(new MemoryStream(headerData));
                var id = Encoding.ASCII.GetString(reader.ReadBytes(32)).TrimEnd('\0');
                var time = reader.ReadDateTime();
                var ecg = id == Intervention.Id ? Intervention.RestingEcgs.FirstOrDefault(e => Intervention.Start.AddSeconds(e.At) == time) : null;
                var header = Header(MessageId.GetRestingEcg, headerData: headerData,
                    status: ecg != null ? E_epcr_frame_rep_stat.EPCR_F_RS_SUCCESS : E_epcr_frame_rep_stat.EPCR_F_RS_OUTOFRANGE);
                SendChunked(header, ecg != null ? File.ReadAllBytes(Path.Combine(server.dataFolder, ecg.File)) : new byte[0]);
            }

            /// <summary>
            /// Request header data: message id(4), 2 start / 4 stop(1), period in ms(4, 0 = 1 s).
            /// A wave push request's payload holds the sampling settings; its primary rate is the
            /// block's sample count.
            /// </summary>
            private void AnswerPushRequest(byte[] headerData, byte[] payload)
            {
                using var reader = new BinaryReader(new MemoryStream(headerData));
                var pushed = (MessageId)reader.ReadUInt32();
                var start = reader.ReadByte() == 2;
                var period = reader.ReadUInt32();
                var supported = pushed == MessageId.TrendData || pushed == MessageId.SEMAEventData || pushed == MessageId.WaveData;
                lock (pushes)
                {
                    if (pushes.TryGetValue(pushed, out var running))
                    {
                        running.Cancel();
                        pushes.Remove(pushed);
                    }
                }
                Send(Header(MessageId.PushRequest, headerData: headerData,
                    status: supported ? E_epcr_frame_rep_stat.EPCR_F_RS_SUCCESS : E_epcr_frame_rep_stat.EPCR_F_RS_UNSUP_REQ), null);
                if (!start || !supported)
                    return;

                var samples = 64u;
                if (pushed == MessageId.WaveData && payload.Length >= 14)
                {
                    var settings = new BinaryReader(new MemoryStream(payload));
                    settings.ReadBytes(10);
                    samples = settings.ReadUInt32Be();
                }
                var cancel = new CancellationTokenSource();
                lock (pushes)
                {
                    pushes[pushed] = cancel;
                }
                _ = PushAsync(pushed, period == 0 ? 1000 : (int)period, samples, cancel.Token);
            }

            /// <summary>
            /// Replays the recording: each tick sends the next trend row, the next event, or one wave
            /// block drawn from the current row's heart, pulse and respiration rates.
            /// </summary>
            private async Task PushAsync(MessageId pushed, int period, uint samples, CancellationToken token)
            {
                var tick = 0;
                var started = DateTime.Now;
                try
                {
                    while (!token.IsCancellationRequested)
                    {
                        // The recorded rows repeat: once tick passes the last row, the push starts
                        // over at the first, so with 3 rows tick 3 sends row 0. A connected device
                        // would report new measurements instead.
                        var row = Intervention.Trends[tick % Intervention.Trends.Count];
                        switch (pushed)
                        {
                            case MessageId.TrendData:
                                Send(Header(MessageId.TrendData, E_epcr_frame_info_message_type.EPCR_FI_MT_PUSH, Bytes(w =>
                                {
                                    w.Write((ushort)Intervention.Index);
                                    w.Write((ushort)0);
                                    w.Write((uint)period);
                                    w.Write((uint)tick);
                                })), Bytes(w => WriteTrendRow(w, row)));
                                break;
                            case MessageId.SEMAEventData:
                                var recorded = Intervention.Events[tick % Intervention.Events.Count];
                                Send(Header(MessageId.SEMAEventData, E_epcr_frame_info_message_type.EPCR_FI_MT_PUSH),
                                    Bytes(w => WriteEvent(w, recorded, (uint)(DateTime.Now - started).TotalMilliseconds)));
                                break;
                            case MessageId.WaveData:
                                Send(Header(MessageId.WaveData, E_epcr_frame_info_message_type.EPCR_FI_MT_PUSH, Bytes(w =>
                                {
                                    w.Write((ushort)0);
                                    w.Write((ushort)Intervention.Index);
                                    w.Write((ushort)0);
                                    w.Write(0x10000010u);
                                    w.Write((uint)(tick * samples));
                                    w.Write(samples);
                                })), WaveBlock(row, tick, samples));
                                break;
                        }
                        tick++;
                        await Task.Delay(period, token);
                    }
                }
                catch (Exception e) when (e is OperationCanceledException || e is IOException || e is ObjectDisposedException)
                {
                }
            }

            /// <summary>
            /// Four ECG leads of n samples, then IBP, SpO2 and CO2 curves of n / 4; per curve all
            /// values(2) first, then all statuses(1).
            /// </summary>
            private byte[] WaveBlock(List<double?> row, int tick, uint n)
            {
                double Rate(MDTrends trend, double fallback)
                {
                    var index = Intervention.TrendFormats.FindIndex(f => f.Trend == trend);
                    return index >= 0 && row[index] > 0 ? row[index].Value : fallback;
                }

                // The curves are computed from the current row's recorded rates, not sampled from
                // a patient as on a real defibrillator. A missing or zero heart rate gives the
                // fibrillation wave, a missing pulse rate falls back to the heart rate, and a
                // missing respiration rate gives a flat CO2 curve.
                var heart = Rate(MDTrends.ECGHRAVGDISP, 0) / 60;
                var pulse = Rate(MDTrends.SPO2PPG, heart * 60) / 60;
                var breath = Rate(MDTrends.RSPRATETRACE, 0) / 60;
                var co2 = Rate(MDTrends.CO2AWET, 0);

                double Ecg(double t)
                {
                    // Without a rate (VF) a coarse fibrillation wave.
                    if (heart == 0) return 300 * Math.Sin(2 * Math.PI * 5 * t) * Math.Sin(2 * Math.PI * 0.7 * t);
                    var phase = t * heart % 1;
                    return 1000 * Math.Exp(-Math.Pow((phase - 0.2) / 0.015, 2)) + 200 * Math.Exp(-Math.Pow((phase - 0.45) / 0.05, 2))
                           + 100 * Math.Exp(-Math.Pow((phase - 0.08) / 0.03, 2));
                }

                return Bytes(w =>
                {
                    void Curve(uint count, Func<double, double> value)
                    {
                        for (var i = 0; i < count; i++) w.Write((short)value(tick + (double)i / count));
                        for (var i = 0; i < count; i++) w.Write((byte)WaveSampleStatus.Ok);
                    }

                    Curve(n, t => Ecg(t) * 0.6);
                    Curve(n, t => Ecg(t));
                    Curve(n, t => Ecg(t) * 0.4);
                    Curve(n, t => Ecg(t));
                    Curve(n / 4, t => pulse == 0 ? 0 : 90 + 30 * Math.Sin(2 * Math.PI * pulse * t));
                    Curve(n / 4, t => pulse == 0 ? 0 : 1000 * Math.Pow(Math.Sin(Math.PI * pulse * t), 2));
                    Curve(n / 4, t => breath == 0 ? 0 : (t * breath % 1 < 0.5 ? co2 : 0));
                });
            }

            private void WriteTrendRow(BinaryWriter w, List<double?> row)
            {
                for (var i = 0; i < Intervention.TrendFormats.Count; i++)
                {
                    var format = Intervention.TrendFormats[i];
                    var value = row[i];
                    w.Write(value.HasValue ? (int)Math.Round(value.Value / (format.ScaleFactor * Math.Pow(10, format.ScaleExponent))) : 0);
                    w.Write((byte)(value.HasValue ? TrendStatus.Ok : TrendStatus.InvalidData));
                }
            }

            private static void WriteEvent(BinaryWriter w, RecordedEvent e, uint timeStamp)
            {
                var content = Bytes(cw => e.Content?.ForEach(c =>
                {
                    switch (c.Type)
                    {
                        case EventPayloadDataType.Int8: cw.Write((byte)c.Value.GetInt32()); break;
                        case EventPayloadDataType.Int16: cw.Write(c.Value.GetInt16()); break;
                        case EventPayloadDataType.Int32: cw.Write(c.Value.GetInt32()); break;
                        default: cw.Write(Encoding.UTF8.GetBytes(c.Value.GetString())); break;
                    }
                }));
                w.Write(Convert.ToUInt16(e.Tag, 16));
                w.Write((ushort)(content.Length + 4));
                w.Write((byte)(e.Content?.Count == 1 ? e.Content[0].Type : EventPayloadDataType.TagSpecific));
                w.Write(timeStamp);
                w.Write(content);
            }

            private void SendHello()
            {
                Send(Header(MessageId.Hello, E_epcr_frame_info_message_type.EPCR_FI_MT_ONEWAY, Bytes(w =>
                {
                    w.WriteBe(1u); // domain id
                    foreach (var part in new uint[] { 1, 0, 1, 0, 1 }) w.Write(part); // protocol identification
                    w.WriteBe((uint)DateTimeReference.DeviceTime | (uint)Endianess.EndianBig);
                })), null);
            }

            private static FrameHeader Header(MessageId id, E_epcr_frame_info_message_type type = E_epcr_frame_info_message_type.EPCR_FI_MT_RESPONSE,
                byte[] headerData = null, E_epcr_frame_rep_stat status = E_epcr_frame_rep_stat.EPCR_F_RS_SUCCESS)
            {
                return new FrameHeader
                {
                    MessageId = id,
                    ResponseStatus = status,
                    HeaderData = headerData ?? new byte[0],
                    HeaderDataLength = (uint)(headerData?.Length ?? 0),
                    FrameInfo = new T_epcr_frame_info
                    {
                        MessageType = type,
                        HeaderChecksum = E_epcr_frame_info_header_checksum.EPCR_FI_HC_CRC16,
                        HeaderData = headerData != null ? E_epcr_frame_info_header_data.EPCR_FI_HD_PROVIDED : E_epcr_frame_info_header_data.EPCR_FI_HD_NOTPROVIDED
                    }
                };
            }

            /// <summary>
            /// Payload frames carry a CRC16 trailer; a null payload sends none.
            /// </summary>
            private void Send(FrameHeader header, byte[] payload, E_epcr_frame_info_payload_type type = E_epcr_frame_info_payload_type.EPCR_FI_PT_SINGLE)
            {
                if (payload != null)
                {
                    header.FrameInfo.PayloadType = type;
                    header.FrameInfo.TrailerType = E_epcr_frame_info_trailer_type.EPCR_FI_TT_CRC16;
                    header.ChunkLength = (uint)payload.Length;
                }
                var bytes = handler.Serialize(new DefigardMessage(header, payload));
                lock (stream)
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }

            /// <summary>
            /// Payloads over ChunkSize go as first, middle and last chunks, each with the same header data.
            /// </summary>
            private void SendChunked(FrameHeader header, byte[] payload)
            {
                header.TotalLength = (ulong)payload.Length;
                if (payload.Length <= ChunkSize)
                {
                    Send(header, payload);
                    return;
                }

                for (var offset = 0; offset < payload.Length; offset += ChunkSize)
                {
                    var chunk = payload.Skip(offset).Take(ChunkSize).ToArray();
                    var type = offset == 0 ? E_epcr_frame_info_payload_type.EPCR_FI_PT_FIRST
                        : offset + ChunkSize >= payload.Length ? E_epcr_frame_info_payload_type.EPCR_FI_PT_LAST
                        : E_epcr_frame_info_payload_type.EPCR_FI_PT_MIDDLE;
                    var chunkHeader = Header(header.MessageId, header.FrameInfo.MessageType, header.HeaderData, header.ResponseStatus);
                    chunkHeader.ChunkOffset = (ulong)offset;
                    chunkHeader.TotalLength = header.TotalLength;
                    Send(chunkHeader, chunk, type);
                }
            }

            private static string IdOf(byte[] headerData)
            {
                return Encoding.ASCII.GetString(headerData, 0, Math.Min(32, headerData.Length)).TrimEnd('\0');
            }

            private static byte[] Id32(string id)
            {
                return Encoding.ASCII.GetBytes(id).Concat(new byte[32]).Take(32).ToArray();
            }

            private static void WriteTlv(BinaryWriter w, ushort tag, string value)
            {
                WriteTlv(w, tag, Encoding.UTF8.GetBytes(value ?? ""));
            }

            private static void WriteTlv(BinaryWriter w, ushort tag, byte[] value)
            {
                w.Write(tag);
                w.Write((ushort)value.Length);
                w.Write(value);
            }

            private static byte[] Bytes(Action<BinaryWriter> write)
            {
                using var writer = new DataWriter();
                write(writer);
                return writer.Data;
            }
        }
    }

    internal sealed class DeviceData
    {
        public DeviceInfoData Device { get; set; }
        public InterventionData Intervention { get; set; }
    }

    internal sealed class DeviceInfoData
    {
        public string SerialNumber { get; set; }
        public string DeviceName { get; set; }
        public string VersionSoftware { get; set; }
        public string VersionHardware { get; set; }
    }

    internal sealed class InterventionData
    {
        public string Id { get; set; }
        public int Index { get; set; }
        public DateTime Start { get; set; }
        public Patient Patient { get; set; }
        public List<TrendFormatData> TrendFormats { get; set; }
        public int TrendIntervalSeconds { get; set; }
        /// <summary>
        /// One row per interval from Start, one value per trend format (null: not measured).
        /// </summary>
        public List<List<double?>> Trends { get; set; }
        public List<RecordedEvent> Events { get; set; }
        public List<RestingEcgData> RestingEcgs { get; set; }
    }

    internal sealed class TrendFormatData
    {
        public MDTrends Trend { get; set; }
        public int ScaleExponent { get; set; }
        public int ScaleFactor { get; set; }
    }

    internal sealed class RecordedEvent
    {
        /// <summary>
        /// Seconds after the intervention's start.
        /// </summary>
        public double At { get; set; }
        public string Tag { get; set; }
        public List<EventContentData> Content { get; set; }
    }

    internal sealed class EventContentData
    {
        public EventPayloadDataType Type { get; set; }
        public JsonElement Value { get; set; }
    }

    internal sealed class RestingEcgData
    {
        public double At { get; set; }
        public string Info { get; set; }
        public string File { get; set; }
    }
}
