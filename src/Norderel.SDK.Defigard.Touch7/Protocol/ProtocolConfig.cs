/*
 * Plain value holders for protocol settings: a domain id, protocol and version identification
 * numbers, byte order and date-time reference; as structs, assigned copies are independent.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    internal struct ProtocolConfig
    {
        public uint DomainId;
        public ProtocolIdentification ProtocolIdentification;
        public Endianess Endianess;
        public DateTimeReference DateTimeReference;
    }

    internal struct ProtocolIdentification
    {
        public uint ProtocolMajorId;
        public uint ProtocolMinorId;
        public uint VersionMajor;
        public uint VersionMinor;
        public uint ImplementationVersion;
    }
}
