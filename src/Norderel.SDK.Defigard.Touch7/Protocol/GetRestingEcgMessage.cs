/*
 * Requests one stored resting ECG and carries one chunk of the reply. The request constructor
 * builds the header data from three parts: the intervention id padded to 32 bytes, the 10-byte
 * recording time and one format byte. A reply message exposes its payload as DataChunk together
 * with first and last flags and, where present, the total size.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    using System;
    using System.Linq;
    using System.Text;
    using NLog;

    internal class GetRestingEcgMessage : DefigardMessage
    {
        private static readonly ILogger Logger = NLog.LogManager.GetCurrentClassLogger();

        public GetRestingEcgMessage(string interventionId, DateTime recordingTime, EcgFormat format) :
            base(MessageId.GetRestingEcg)
        {
            InterventionId = interventionId;
            RecordingTime = recordingTime;
            Format = format;
            // The padding length is 32 minus the character count, which equals the byte count for
            // ASCII, so the id must have at most 32 characters.
            var paddedId = Encoding.ASCII.GetBytes(interventionId).Concat(new byte[32 - interventionId.Length]).ToArray();
            DataWriter writer = new DataWriter();
            writer.Write(paddedId); // Patient ID (32 Bytes long, allocated with empty Bytes if the ID is not 32 charactes long)
            writer.WriteDateTime(recordingTime); // point in time of recording
            writer.Write((byte)format);
            FrameHeader.HeaderData = writer.Data;
            // Derived from the bytes actually written: 32 + 10 + 1 = 43.
            FrameHeader.HeaderDataLength = (uint)FrameHeader.HeaderData.Length;
            FrameHeader.FrameInfo.HeaderData = E_epcr_frame_info_header_data.EPCR_FI_HD_PROVIDED;
        }

        public GetRestingEcgMessage(FrameHeader header, byte[] payload) : base(header, payload)
        {
            DecodePayload();
        }

        private void DecodePayload()
        {
            // A single-frame reply counts as both the first and the last chunk.
            IsFirstChunk = FrameHeader.FrameInfo.PayloadType == E_epcr_frame_info_payload_type.EPCR_FI_PT_FIRST || 
                FrameHeader.FrameInfo.PayloadType == E_epcr_frame_info_payload_type.EPCR_FI_PT_SINGLE;
            IsLastChunk = FrameHeader.FrameInfo.PayloadType == E_epcr_frame_info_payload_type.EPCR_FI_PT_LAST || 
                FrameHeader.FrameInfo.PayloadType == E_epcr_frame_info_payload_type.EPCR_FI_PT_SINGLE;
            DataChunk = Payload;
            // Middle chunks report 0; first, last and single chunks copy TotalLength from the
            // header.
            TotalSize = (IsFirstChunk || IsLastChunk) ? FrameHeader.TotalLength : 0;
        }

        public string InterventionId { get; private set; }
        public DateTime RecordingTime { get; private set; }
        public EcgFormat Format { get; private set; }
        public bool IsFirstChunk { get; private set; }
        public bool IsLastChunk { get; private set; }
        public ulong TotalSize { get; private set; }
        public byte[] DataChunk { get; private set; }
    }
}
