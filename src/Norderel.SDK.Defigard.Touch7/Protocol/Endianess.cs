namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    /// <summary>
    /// Byte order of the device protocol.
    /// </summary>
    internal enum Endianess
    {
        EndianBig = 0,          //!< big endian
        EndianLittle = 1,       //!< little endian
    }
}
