/*
 * Carries SEMA event data frames. The string constructor builds a header-only test frame, while
 * the header/payload constructor decodes the intervention id and time reference from a received
 * header. DecodePayload is static and separate: it splits a payload into EventData records. For
 * pushed messages, which are those decoded without a usable header and so with an empty id, it
 * reads only the first record.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    /// <summary>
    /// Messages as received by Defigard Touch 7 in very variable length
    /// </summary>
    class SEMAEventDataMessage : DefigardMessage
    {

        private static readonly NLog.ILogger Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// String constructor, used to create Test messages.
        /// </summary>
        public SEMAEventDataMessage(string interventionId)
            : base(MessageId.SEMAEventData)
        {
            InterventionId = interventionId;
            //InterventionId is 32 elements long
            using (var writer = new DataWriter())
            {
                // The id is ASCII-encoded and zero-padded to 32 bytes. An id longer than 32
                // characters makes the padding length negative, and the constructor throws.
                writer.Write(Encoding.ASCII.GetBytes(interventionId).Concat(new byte[32 - interventionId.Length]).ToArray());
                writer.WriteDateTime();
                writer.Write(0u); //deviceTime
                FrameHeader.HeaderDataLength = (UInt32)writer.Data.Length;
                FrameHeader.HeaderData = writer.Data;
                FrameHeader.FrameInfo.HeaderData = E_epcr_frame_info_header_data.EPCR_FI_HD_PROVIDED;
            }
        }

        public SEMAEventDataMessage(FrameHeader header, byte[] payload)
            : base(header, payload)
        {
            DecodeHeader();
        }

        public string InterventionId { get; private set; }

        public DateTime TimeReference { get; private set; }

        /// <summary>
        /// True when DecodeHeader found 12 or fewer header bytes, since that branch sets the id to
        /// an empty string. A decoded id made only of zero bytes also trims to empty.
        /// </summary>
        public bool IsPushed { get => InterventionId.Length == 0; }

        private void DecodeHeader()
        {
            // It seeems that sometimes there is no header (frame length 40) but the payload with all needed data
            if (FrameHeader.HeaderDataLength > 12)
            {
                using (DataReader reader = new DataReader(FrameHeader.HeaderData))
                {
                    // Layout read here is a 32-byte id, 10 skipped bytes, a 4-byte device time and
                    // then the reference time point, whose Value is taken without a null check.
                    var id = reader.ReadBytes(32);
                    reader.ReadBytes(10);
                    reader.ReadUInt32();//deviceTime
                    var referenceTimePoint = reader.ReadDateTime();
                    TimeReference = referenceTimePoint.Value;
                    InterventionId = Encoding.ASCII.GetString(id).TrimEnd('\0');
                }
            }
            else
            {
                // Without header data, the time reference falls back to the local time at which
                // the frame was decoded.
                TimeReference = DateTime.Now;
                InterventionId = "";
            }
        }
        internal static ReadOnlyCollection<EventData> DecodePayload(byte[] payload, bool isPushed)
        {
            List<EventData> eventDatas = new List<EventData>();
            using (DataReader reader = new DataReader(payload))
            {
                // Each record is a ushort id, a ushort size, a type byte, a uint timestamp and
                // then size minus 4 payload bytes. For example, a size of 10 yields 6 payload
                // bytes. Reading stops when the stream position reaches its length.
                while (reader.BaseStream.Length > reader.BaseStream.Position)
                {
                    var eventId = reader.ReadUInt16();
                    var eventPayloadSize = reader.ReadUInt16();
                    var type = (EventPayloadDataType)reader.ReadByte();
                    var timeStamp = reader.ReadUInt32();
                    var eventPayload = reader.ReadBytes(eventPayloadSize - 4);//Payload size is plus event id/size + type + timestamp
                    eventDatas.Add(new EventData(eventId, type, timeStamp, eventPayload));
                    if(isPushed)
                    {
                        // A pushed message is treated as holding a single event, so any bytes
                        // after the first record are ignored.
                        break;
                    }
                }
            }
            return eventDatas.AsReadOnly();

        }
    }
    class EventData
    {
        internal EventData(UInt16 id, EventPayloadDataType type, uint timeStamp, byte[] payload)
        {
            Id = id;
            Type = type;
            TimeStamp = timeStamp;
            Payload = payload;
        }
        public UInt16 Id { get; }
        public EventPayloadDataType Type { get; }
        public UInt32 TimeStamp { get; }
        public byte[] Payload { get; }
    }
}
