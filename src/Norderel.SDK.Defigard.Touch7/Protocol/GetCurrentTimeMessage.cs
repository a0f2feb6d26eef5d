/*
 * Requests the device clock; the reply carries the time in its header data as a 10-byte date,
 * which the decoding constructor stores in DeviceTime.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    using System;

    internal class GetCurrentTimeMessage : DefigardMessage
    {
        public GetCurrentTimeMessage() : base(MessageId.GetCurrentTime)
        { }
        
        public GetCurrentTimeMessage(FrameHeader header, byte[] payload) : base(header, payload)
        {
            DecodeHeader();
        }
        
        private void DecodeHeader()
        {
            using DataReader reader = new DataReader(FrameHeader.HeaderData);
            DateTime? deviceTime = reader.ReadDateTime();
            // Value throws InvalidOperationException when the date is empty or invalid.
            DeviceTime = deviceTime.Value;
        }
        
        public DateTime DeviceTime { get; private set; }
    }
}
