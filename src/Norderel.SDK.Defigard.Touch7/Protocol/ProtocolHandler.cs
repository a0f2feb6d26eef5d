/*
 * Builds frames from DefigardMessage objects and cuts a received byte stream back into typed
 * messages. Serialize writes only the optional fields the frame info flags select, then checksums
 * what it wrote and appends header data, payload and trailer. AddData keeps unconsumed bytes in
 * one buffer across calls, finds each start magic and hands it to TryDecodeFrame, which reads the
 * same fields in the same order. Complete frames become a message class by type and id and are
 * raised through MessageReceived. EncodeFrameInfo and DecodeFrameInfo must stay mirror images of
 * each other.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    using System;
    using System.IO;
    using NLog;

    /// <summary>
    /// Frames messages for the link and cuts received bytes back into typed messages.
    /// All fields are big-endian:
    /// magic(2) | frame info(4) | [header data length(4)] | [instance id(2)] | [phindex(2)] |
    /// message id(2 or 4) | [request id(4)] | [response status(2), responses only] |
    /// [chunk offset(8), chunk length(4), total length(8), when a payload type is set] |
    /// [header checksum: CRC16(2) or CRC32(4) over all bytes before it] | [header data] |
    /// payload(chunk length) | [trailer: end magic(2), CRC16(2) or CRC32(4) over the payload].
    /// The checksum comes before the header data so a corrupt length is caught before waiting for it.
    /// Frame info bits: 15 header extension, 14-13 message type, 12 instance id, 11 phindex,
    /// 10 message id width, 9-7 trailer type, 6-4 payload type, 3 request id, 2-1 header checksum,
    /// 0 header data; bits 31-16 are reserved (zero). CRC16 is CRC-16/CCITT-FALSE, CRC32 the IEEE one.
    /// </summary>
    internal class ProtocolHandler
    {
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Written big-endian, so the start magic is the bytes 0xA5 then 0x5A on the wire, the pair
        /// FindMagic scans for.
        /// </summary>
        public const ushort MagicStart = 0xA55A;
        public const ushort MagicEnd = 0x5AA5;
        /// <summary>
        /// Larger lengths are taken for a bad start, so a corrupt length cannot stall the buffer.
        /// </summary>
        private const uint MaxLength = 16 * 1024 * 1024;

        /// <summary>
        /// Unconsumed bytes between AddData calls: an incomplete frame from its start magic onward,
        /// or at most one trailing byte when no magic was found.
        /// </summary>
        private byte[] buffer = new byte[0];

        /// <summary>
        /// Raised synchronously on the thread calling AddData, once per decoded frame in stream
        /// order, before AddData trims its buffer.
        /// </summary>
        public event EventHandler<MessageReceivedEventArgs> MessageReceived;

        /// <summary>
        /// Only the flags in FrameInfo decide which fields are written, so a header value whose
        /// flag is off, such as InstanceId without the instance id flag, is left out.
        /// </summary>
        public byte[] Serialize(DefigardMessage message)
        {
            var header = message.FrameHeader;
            var info = header.FrameInfo;
            // Header data and payload count only when their flag is set, and null counts as empty,
            // so a set flag with no bytes still writes a zero length.
            var headerData = info.HeaderData == E_epcr_frame_info_header_data.EPCR_FI_HD_PROVIDED ? header.HeaderData ?? new byte[0] : new byte[0];
            var payload = info.PayloadType != E_epcr_frame_info_payload_type.EPCR_FI_PT_NO ? message.Payload ?? new byte[0] : new byte[0];

            using (var writer = new DataWriter())
            {
                writer.WriteBe(MagicStart);
                writer.WriteBe(EncodeFrameInfo(info));
                if (info.HeaderData == E_epcr_frame_info_header_data.EPCR_FI_HD_PROVIDED)
                    writer.WriteBe((uint)headerData.Length);
                if (info.InstanceId == E_epcr_frame_info_instance_id.EPCR_FI_IID_PROVIDED)
                    writer.WriteBe(header.InstanceId);
                if (info.Phindex == E_epcr_frame_info_phindex.EPCR_FI_PHIDX_PROVIDED)
                    writer.WriteBe(header.Phindex);
                if (info.MessageId == E_epcr_frame_info_message_id.EPCR_FI_MID_U32)
                    writer.WriteBe((uint)header.MessageId);
                else
                    writer.WriteBe((ushort)header.MessageId);
                if (info.RequestId == E_epcr_frame_info_request_id.EPCR_FI_RID_PROVIDED)
                    writer.WriteBe(header.RequestId);
                if (info.MessageType == E_epcr_frame_info_message_type.EPCR_FI_MT_RESPONSE)
                    writer.WriteBe((ushort)header.ResponseStatus);
                if (info.PayloadType != E_epcr_frame_info_payload_type.EPCR_FI_PT_NO)
                {
                    writer.WriteBe(header.ChunkOffset);
                    // The chunk length written is the real payload length, not header.ChunkLength;
                    // ChunkOffset and TotalLength go out as the header gives them.
                    writer.WriteBe((uint)payload.Length);
                    writer.WriteBe(header.TotalLength);
                }
                // The checksum covers every byte written so far, magic included, the same range
                // TryDecodeFrame checks from start to headerEnd.
                var headerBytes = writer.Data;
                switch (info.HeaderChecksum)
                {
                    case E_epcr_frame_info_header_checksum.EPCR_FI_HC_CRC16:
                        writer.WriteBe(Crc16(headerBytes, 0, headerBytes.Length));
                        break;
                    case E_epcr_frame_info_header_checksum.EPCR_FI_HC_CRC32:
                        writer.WriteBe(Crc32(headerBytes, 0, headerBytes.Length));
                        break;
                }

                writer.Write(headerData);
                writer.Write(payload);
                // The trailer checks only the payload, not the header data.
                switch (info.TrailerType)
                {
                    case E_epcr_frame_info_trailer_type.EPCR_FI_TT_MAGICVALUE:
                        writer.WriteBe(MagicEnd);
                        break;
                    case E_epcr_frame_info_trailer_type.EPCR_FI_TT_CRC16:
                        writer.WriteBe(Crc16(payload, 0, payload.Length));
                        break;
                    case E_epcr_frame_info_trailer_type.EPCR_FI_TT_CRC32:
                        writer.WriteBe(Crc32(payload, 0, payload.Length));
                        break;
                    case E_epcr_frame_info_trailer_type.EPCR_FI_TT_DATAPROVIDED:
                        // DecodeFrameInfo rejects this type on receive too, so neither direction
                        // handles trailer data.
                        throw new NotSupportedException("Trailer data is not supported.");
                }

                return writer.Data;
            }
        }

        /// <summary>
        /// Appends received bytes and raises MessageReceived for every complete frame. Bytes before a
        /// start magic, and a start whose header is invalid, are skipped; a frame whose payload
        /// trailer does not match is dropped whole.
        /// </summary>
        public void AddData(byte[] data)
        {
            // Each call copies kept and new bytes into a fresh array and rescans from offset 0, so
            // an incomplete frame is decoded again from its magic once more bytes arrive. A null
            // data array throws here, before the buffer changes.
            var joined = new byte[buffer.Length + data.Length];
            Buffer.BlockCopy(buffer, 0, joined, 0, buffer.Length);
            Buffer.BlockCopy(data, 0, joined, buffer.Length, data.Length);
            buffer = joined;

            var position = 0;
            while (true)
            {
                var start = FindMagic(buffer, position);
                // E.g. 10 bytes with no magic from position 0 leave position 9 and keep one byte;
                // an empty buffer gives Math.Max(0, -1) = 0 and keeps nothing.
                if (start < 0)
                {
                    // Keep a last byte that may be the first half of the next magic.
                    position = Math.Max(position, buffer.Length - 1);
                    break;
                }

                position = start;
                var result = TryDecodeFrame(buffer, start, out var frameLength, out var header, out var payload);
                // Position stays at the magic, so the partial frame and everything behind it wait
                // for the next call.
                if (result == FrameResult.Incomplete)
                    break;
                if (result == FrameResult.BadStart)
                {
                    Logger.Warn($"Invalid frame header at offset {start}, resynchronising.");
                    // Moving one byte on, not past the claimed frame, lets a real frame that
                    // starts inside the bad one still be found.
                    position = start + 1;
                    continue;
                }

                // A bad trailer still consumes the whole frame, since its header and lengths
                // already passed the header checks.
                position = start + frameLength;
                if (result == FrameResult.BadTrailer)
                {
                    Logger.Warn($"Payload check of frame {header.MessageId} failed, frame dropped.");
                    continue;
                }

                // A null message, from an unknown id or a failed decode, is consumed without
                // raising the event.
                var message = CreateMessage(header, payload);
                if (message != null)
                {
                    MessageReceived?.Invoke(this, new MessageReceivedEventArgs(message));
                }
            }

            // E.g. a 30-byte buffer whose frame at offset 18 is incomplete keeps 12 bytes,
            // starting with that magic.
            var rest = new byte[buffer.Length - position];
            Buffer.BlockCopy(buffer, position, rest, 0, rest.Length);
            buffer = rest;
        }

        /// <summary>
        /// Requests (what a device receives) come as plain DefigardMessage, because the typed
        /// classes decode the reply and push layouts.
        /// </summary>
        private static DefigardMessage CreateMessage(FrameHeader header, byte[] payload)
        {
            // The typed constructors decode the payload; an exception from one is caught, so a
            // payload that does not fit its layout drops only that frame.
            try
            {
                if (header.FrameInfo.MessageType == E_epcr_frame_info_message_type.EPCR_FI_MT_REQUEST)
                    return new DefigardMessage(header, payload);

                switch (header.MessageId)
                {
                    case MessageId.Hello: return new HelloMessage(header, payload);
                    case MessageId.PushRequest: return new PushRequestMessage(header, payload);
                    case MessageId.GetCurrentTime: return new GetCurrentTimeMessage(header, payload);
                    case MessageId.GetInterventions: return new GetInterventionsMessage(header, payload);
                    case MessageId.TrendFormat: return new TrendFormatMessage(header, payload);
                    case MessageId.TrendData: return new TrendDataMessage(header, payload);
                    case MessageId.SetPatientInformation: return new SetPatientInformationMessage(header, payload);
                    case MessageId.GetPatientInformation: return new GetPatientInformationMessage(header, payload);
                    case MessageId.SEMAEventData: return new SEMAEventDataMessage(header, payload);
                    case MessageId.GetStoredEcgs: return new GetStoredEcgsMessage(header, payload);
                    case MessageId.GetRestingEcg: return new GetRestingEcgMessage(header, payload);
                    case MessageId.WaveData: return new WaveDataMessage(header, payload);
                    case MessageId.GetDeviceInformation: return new GetDeviceInformationMessage(header, payload);
                    default:
                        Logger.Warn($"Unknown message id 0x{(uint)header.MessageId:X}, frame dropped.");
                        return null;
                }
            }
            catch (Exception e)
            {
                Logger.Error($"Could not decode message {header.MessageId}, frame dropped: {e.Message}");
                return null;
            }
        }

        /// <summary>
        /// Complete and BadTrailer consume a whole frame, Incomplete waits for more bytes, BadStart
        /// skips one byte.
        /// </summary>
        private enum FrameResult
        {
            Complete,
            Incomplete,
            BadStart,
            BadTrailer
        }

        /// <summary>
        /// Reads the frame at start within the whole buffer; any read past its end becomes
        /// Incomplete, so a truncated frame and one still arriving look the same.
        /// </summary>
        private static FrameResult TryDecodeFrame(byte[] data, int start, out int frameLength, out FrameHeader header, out byte[] payload)
        {
            frameLength = 0;
            header = null;
            payload = null;
            try
            {
                using (var reader = new DataReader(data))
                {
                    var stream = reader.BaseStream;
                    stream.Position = start;
                    // The magic is read but not compared, because FindMagic found it at start.
                    header = new FrameHeader { MagicStart = reader.ReadUInt16Be() };
                    var rawInfo = reader.ReadUInt32Be();
                    // DecodeFrameInfo fills header.FrameInfo in place, so the reads below follow
                    // its flags.
                    if (!DecodeFrameInfo(rawInfo, header.FrameInfo))
                        return FrameResult.BadStart;
                    var info = header.FrameInfo;

                    if (info.HeaderData == E_epcr_frame_info_header_data.EPCR_FI_HD_PROVIDED)
                        header.HeaderDataLength = reader.ReadUInt32Be();
                    if (info.InstanceId == E_epcr_frame_info_instance_id.EPCR_FI_IID_PROVIDED)
                        header.InstanceId = reader.ReadUInt16Be();
                    if (info.Phindex == E_epcr_frame_info_phindex.EPCR_FI_PHIDX_PROVIDED)
                        header.Phindex = reader.ReadUInt16Be();
                    header.MessageId = (MessageId)(info.MessageId == E_epcr_frame_info_message_id.EPCR_FI_MID_U32 ? reader.ReadUInt32Be() : reader.ReadUInt16Be());
                    if (info.RequestId == E_epcr_frame_info_request_id.EPCR_FI_RID_PROVIDED)
                        header.RequestId = reader.ReadUInt32Be();
                    if (info.MessageType == E_epcr_frame_info_message_type.EPCR_FI_MT_RESPONSE)
                        header.ResponseStatus = (E_epcr_frame_rep_stat)reader.ReadUInt16Be();
                    if (info.PayloadType != E_epcr_frame_info_payload_type.EPCR_FI_PT_NO)
                    {
                        header.ChunkOffset = reader.ReadUInt64Be();
                        header.ChunkLength = reader.ReadUInt32Be();
                        header.TotalLength = reader.ReadUInt64Be();
                    }
                    // headerEnd lies before the checksum field; the checksum is computed over
                    // start to headerEnd, magic and frame info included.
                    var headerEnd = (int)stream.Position;
                    switch (info.HeaderChecksum)
                    {
                        case E_epcr_frame_info_header_checksum.EPCR_FI_HC_CRC16:
                            header.HeaderChecksum = reader.ReadUInt16Be();
                            header.CalcChecksum = Crc16(data, start, headerEnd - start);
                            break;
                        case E_epcr_frame_info_header_checksum.EPCR_FI_HC_CRC32:
                            header.HeaderChecksum = reader.ReadUInt32Be();
                            header.CalcChecksum = Crc32(data, start, headerEnd - start);
                            break;
                    }
                    // With no header checksum selected neither field is set here, so the
                    // comparison rests on FrameHeader's initial values. The cap of 16 * 1024 *
                    // 1024 = 16,777,216 is checked before anything is read by length and keeps the
                    // (int) cast in ReadExactly non-negative.
                    if (header.HeaderChecksum != header.CalcChecksum || header.HeaderDataLength > MaxLength || header.ChunkLength > MaxLength)
                        return FrameResult.BadStart;

                    header.HeaderData = ReadExactly(reader, header.HeaderDataLength);
                    // HeaderLength runs from the magic through the header data, which is the
                    // payload's offset within the frame.
                    header.HeaderLength = (uint)(stream.Position - start);

                    payload = ReadExactly(reader, header.ChunkLength);
                    // A trailer type without a case below leaves trailerOk true and the payload
                    // unchecked.
                    var trailerOk = true;
                    switch (info.TrailerType)
                    {
                        case E_epcr_frame_info_trailer_type.EPCR_FI_TT_MAGICVALUE:
                            trailerOk = reader.ReadUInt16Be() == MagicEnd;
                            break;
                        case E_epcr_frame_info_trailer_type.EPCR_FI_TT_CRC16:
                            trailerOk = reader.ReadUInt16Be() == Crc16(payload, 0, payload.Length);
                            break;
                        case E_epcr_frame_info_trailer_type.EPCR_FI_TT_CRC32:
                            trailerOk = reader.ReadUInt32Be() == Crc32(payload, 0, payload.Length);
                            break;
                    }

                    // frameLength runs from the magic through the trailer, so AddData steps past
                    // the frame even when the trailer failed.
                    frameLength = (int)(stream.Position - start);
                    return trailerOk ? FrameResult.Complete : FrameResult.BadTrailer;
                }
            }
            catch (Exception e) when (e is EndOfStreamException || e is ArgumentException)
            {
                // The big-endian helpers throw ArgumentException when fewer bytes than the field are left.
                return FrameResult.Incomplete;
            }
        }

        /// <summary>
        /// Turns a short read into EndOfStreamException so TryDecodeFrame reports Incomplete
        /// instead of using a partial block; length 0 gives an empty array.
        /// </summary>
        private static byte[] ReadExactly(DataReader reader, uint length)
        {
            var bytes = reader.ReadBytes((int)length);
            if (bytes.Length < length)
                throw new EndOfStreamException();
            return bytes;
        }

        /// <summary>
        /// The bound i + 1 &lt; length means a lone final 0xA5 never matches, which is why AddData
        /// keeps that last byte; a from at or past the end gives -1.
        /// </summary>
        private static int FindMagic(byte[] data, int from)
        {
            for (var i = from; i + 1 < data.Length; i++)
            {
                if (data[i] == (MagicStart >> 8) && data[i + 1] == (MagicStart & 0xFF))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Nothing is masked, so each value must fit its width (1 bit per flag, 2 for message type
        /// and header checksum, 3 for trailer and payload type) or it spills into the next field.
        /// </summary>
        private static uint EncodeFrameInfo(T_epcr_frame_info info)
        {
            return ((uint)info.HeaderExtension << 15)
                   | ((uint)info.MessageType << 13)
                   | ((uint)info.InstanceId << 12)
                   | ((uint)info.Phindex << 11)
                   | ((uint)info.MessageId << 10)
                   | ((uint)info.TrailerType << 7)
                   | ((uint)info.PayloadType << 4)
                   | ((uint)info.RequestId << 3)
                   | ((uint)info.HeaderChecksum << 1)
                   | (uint)info.HeaderData;
        }

        /// <summary>
        /// False for set reserved bits or values the enums do not define.
        /// </summary>
        private static bool DecodeFrameInfo(uint raw, T_epcr_frame_info info)
        {
            // Example: raw 0x2012 gives message type 1, payload type 1, header checksum 1 and zero
            // in every other field.
            info.HeaderExtension = (E_epcr_frame_info_header_ext)((raw >> 15) & 0x1);
            info.MessageType = (E_epcr_frame_info_message_type)((raw >> 13) & 0x3);
            info.InstanceId = (E_epcr_frame_info_instance_id)((raw >> 12) & 0x1);
            info.Phindex = (E_epcr_frame_info_phindex)((raw >> 11) & 0x1);
            info.MessageId = (E_epcr_frame_info_message_id)((raw >> 10) & 0x1);
            info.TrailerType = (E_epcr_frame_info_trailer_type)((raw >> 7) & 0x7);
            info.PayloadType = (E_epcr_frame_info_payload_type)((raw >> 4) & 0x7);
            info.RequestId = (E_epcr_frame_info_request_id)((raw >> 3) & 0x1);
            info.HeaderChecksum = (E_epcr_frame_info_header_checksum)((raw >> 1) & 0x3);
            info.HeaderData = (E_epcr_frame_info_header_data)(raw & 0x1);
            // Only trailer type, payload type and header checksum are tested against their enums;
            // trailer data is refused because TryDecodeFrame cannot read it.
            return (raw >> 16) == (uint)E_epcr_frame_info_reserved.EPCR_FI_R
                   && Enum.IsDefined(typeof(E_epcr_frame_info_trailer_type), info.TrailerType)
                   && info.TrailerType != E_epcr_frame_info_trailer_type.EPCR_FI_TT_DATAPROVIDED
                   && Enum.IsDefined(typeof(E_epcr_frame_info_payload_type), info.PayloadType)
                   && Enum.IsDefined(typeof(E_epcr_frame_info_header_checksum), info.HeaderChecksum);
        }

        /// <summary>
        /// CRC-16/CCITT-FALSE: polynomial 0x1021, initial value 0xFFFF.
        /// </summary>
        private static ushort Crc16(byte[] data, int offset, int count)
        {
            // Bits go most significant first with no final XOR; the standard input "123456789"
            // gives 0x29B1.
            ushort crc = 0xFFFF;
            for (var i = offset; i < offset + count; i++)
            {
                crc ^= (ushort)(data[i] << 8);
                for (var bit = 0; bit < 8; bit++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }

        private static uint Crc32(byte[] data, int offset, int count)
        {
            // The IEEE CRC-32, reflected with a final XOR; "123456789" gives 0xCBF43926, and the
            // frame carries it big-endian.
            return System.IO.Hashing.Crc32.HashToUInt32(new ReadOnlySpan<byte>(data, offset, count));
        }

        /// <summary>
        /// Carries a typed subclass for known ids of non-request frames and a plain DefigardMessage
        /// for requests.
        /// </summary>
        public class MessageReceivedEventArgs : EventArgs
        {
            public MessageReceivedEventArgs(DefigardMessage message)
            {
                Message = message;
            }

            public DefigardMessage Message { get; }
        }
    }
}
