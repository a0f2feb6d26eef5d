/*
 * Lists the resting ECGs stored for an intervention. The request carries the id as 32 NUL-padded
 * ASCII bytes of header data, in the same way as GetPatientInformationMessage. The reply payload
 * is a run of fixed records decoded into RestingEcgInfo entries.
 */
using System.Collections.Generic;

namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    using System;
    using System.Text;
    using System.Linq;
    using NLog;

    internal class GetStoredEcgsMessage : DefigardMessage
    {
        private static readonly ILogger Logger = NLog.LogManager.GetCurrentClassLogger();
        public List<RestingEcgInfo> RestingEcgs { get; } = new List<RestingEcgInfo>();
        
        public GetStoredEcgsMessage(string interventionId) : base(MessageId.GetStoredEcgs)
        {
            InterventionId = interventionId;
            FrameHeader.HeaderDataLength = 32;
            FrameHeader.HeaderData = Encoding.ASCII.GetBytes(interventionId);
            FrameHeader.HeaderData = FrameHeader.HeaderData.Concat(new byte[FrameHeader.HeaderDataLength - FrameHeader.HeaderData.Length]).ToArray();
            FrameHeader.FrameInfo.HeaderData = E_epcr_frame_info_header_data.EPCR_FI_HD_PROVIDED;
        }
        
        public GetStoredEcgsMessage(FrameHeader header, byte[] payload) : base(header, payload)
        {
            DecodePayload();
        }

        private void DecodePayload()
        {
            using DataReader reader = new DataReader(Payload);
            // Each record is 170 bytes: ASCII id (32), date (10) and UTF-8 text (128), each
            // trimmed of trailing NULs. An empty or invalid date makes Value throw.
            while (reader.BaseStream.Length > reader.BaseStream.Position)
            {
                byte[] interventionIdBytes = reader.ReadBytes(32);
                var recordingTime = reader.ReadDateTime();
                byte[] infoBytes = reader.ReadBytes(128);
                // Overwritten on each record, so after decoding InterventionId holds the last
                // record's id, or stays null for an empty payload.
                InterventionId = Encoding.ASCII.GetString(interventionIdBytes).TrimEnd('\0');
                RestingEcgs.Add(new RestingEcgInfo(InterventionId, recordingTime.Value, Encoding.UTF8.GetString(infoBytes).TrimEnd('\0')));
            }
        }

        public string InterventionId { get; private set; }
    }
}
