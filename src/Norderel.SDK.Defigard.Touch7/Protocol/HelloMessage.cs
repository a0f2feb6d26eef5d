/*
 * Decodes the device's hello reply, whose header data holds the protocol configuration; there is
 * no request constructor.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    internal class HelloMessage : DefigardMessage
    {
        
        public ProtocolConfig ProtocolConfig;

        public HelloMessage(FrameHeader header, byte[] payload) : base(header, payload)
        {
            DecodeHeader(FrameHeader);
        }
        
        private void DecodeHeader(FrameHeader frameHeader)
        {
            using DataReader reader = new DataReader(FrameHeader.HeaderData);
            // The byte order is mixed: the domain id and the flags are big-endian, and the five
            // identification values are little-endian, 28 bytes in all.
            ProtocolConfig.DomainId = reader.ReadUInt32Be();
            ProtocolConfig.ProtocolIdentification.ProtocolMajorId = reader.ReadUInt32();
            ProtocolConfig.ProtocolIdentification.ProtocolMinorId = reader.ReadUInt32();
            ProtocolConfig.ProtocolIdentification.VersionMajor = reader.ReadUInt32();
            ProtocolConfig.ProtocolIdentification.VersionMinor = reader.ReadUInt32();
            ProtocolConfig.ProtocolIdentification.ImplementationVersion = reader.ReadUInt32();
            uint flags = reader.ReadUInt32Be();
            // Bit 0 selects the endianness. Bit 1 is masked but not shifted, so DateTimeReference
            // gets 0 or 2.
            ProtocolConfig.Endianess = (Endianess)(flags & 0x00000001);
            ProtocolConfig.DateTimeReference = (DateTimeReference)(flags & 0x00000002);
        }
    }
}
