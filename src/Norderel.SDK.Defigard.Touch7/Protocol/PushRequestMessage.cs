/*
 * Builds the outgoing request that asks the device to start or stop pushing a given message type,
 * and wraps a received one through the header/payload constructor. The sending constructor records
 * its arguments and then fills the payload before the header. The header step reads Payload, so
 * the two calls must stay in that order.
 */
using System;

namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    class PushRequestMessage : DefigardMessage
    {


        public PushRequestMessage(bool startPush, MessageId messageToPush)
            : base(MessageId.PushRequest)
        {
            StartPush = startPush;
            MessageToPush = messageToPush;
            PushPeriod = 0;
            InitPayload();
            InitHeader();
        }

        private void InitPayload()
        {
            // Only a start request for WaveData carries a payload. Every other combination leaves
            // Payload unset, so the header step sets no payload type or total length for it.
            if(StartPush&&MessageToPush==MessageId.WaveData)
            {
                // Default values for ECG Wavedata
                ushort signalBandwidth = 0; // 0-40Hz
                ushort filterProperty = 0; // none
                ushort samplingFrequency = 0; // 500Hz
                uint channelDefinition = 0x10000010;
                uint dataWindowPriRate = 64; // 64 samples per second
                uint dataWindowSecRate = 64;
                // The six fields are written with WriteBe in declaration order, three ushorts
                // followed by three uints.
                using (var writer = new DataWriter())
                {
                    writer.WriteBe(signalBandwidth);
                    writer.WriteBe(filterProperty);
                    writer.WriteBe(samplingFrequency);
                    writer.WriteBe(channelDefinition);
                    writer.WriteBe(dataWindowPriRate);
                    writer.WriteBe(dataWindowSecRate);
                    Payload = writer.Data;
                }
            }
        }

        private void InitHeader()
        {
            using (var writer = new DataWriter())
            {
                writer.Write((UInt32)MessageToPush);
                // The command byte is 2 to start the push and 4 to stop it.
                writer.Write((byte)(StartPush ? 2 : 4));
                writer.Write(PushPeriod);
                FrameHeader.HeaderData = writer.Data;
                FrameHeader.HeaderDataLength = (uint)FrameHeader.HeaderData.Length;
                FrameHeader.FrameInfo.HeaderData = E_epcr_frame_info_header_data.EPCR_FI_HD_PROVIDED;
                // The null-conditional makes an unset Payload compare as false, so stop requests
                // and non-WaveData starts get header data only.
                if (Payload?.Length > 0)
                {
                    FrameHeader.FrameInfo.PayloadType = E_epcr_frame_info_payload_type.EPCR_FI_PT_SINGLE;
                    FrameHeader.TotalLength = (ulong)Payload.Length;
                }
            }
        }
  

        public PushRequestMessage(FrameHeader header, byte[] payload)
            : base(header, payload)
        {
        }

        public bool StartPush { get; private set; }

        public MessageId MessageToPush { get; private set; }

        public UInt32 PushPeriod { get; private set; }

    }
}
