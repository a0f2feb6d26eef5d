/*
 * Requests the list of interventions and decodes the reply payload into Intervention objects, one
 * per fixed-size record.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    using System.Collections.Generic;
    using System.Text;
    using NLog;

    internal class GetInterventionsMessage : DefigardMessage
    {
        private static readonly ILogger Logger = NLog.LogManager.GetCurrentClassLogger();
        
        /// <summary>
        /// Filled only by the decoding constructor; the initializer runs before it, so the list
        /// exists when DecodePayload adds to it.
        /// </summary>
        public List<Intervention> Interventions { get; } = new List<Intervention>();
        
        public GetInterventionsMessage() : base(MessageId.GetInterventions)
        { }
        
        public GetInterventionsMessage(FrameHeader header, byte[] payload) : base(header, payload)
        {
            DecodePayload();
        }

        /// <summary>
        /// Fixed 44-byte records: ASCII id(32), index(2) and date(10).
        /// </summary>
        private void DecodePayload()
        {
            using DataReader reader = new DataReader(Payload);
            while (reader.BaseStream.Length > reader.BaseStream.Position)
            {
                byte[] value = reader.ReadBytes(32);
                ushort index = reader.ReadUInt16();
                var interventionDate = reader.ReadDateTime();
                // An empty or invalid date makes Value throw. The id is ASCII with trailing NULs
                // trimmed, and the 2-byte index is little-endian.
                Interventions.Add(new Intervention(Encoding.ASCII.GetString(value).TrimEnd('\0'), index, interventionDate.Value));
            }
        }
    }
}
