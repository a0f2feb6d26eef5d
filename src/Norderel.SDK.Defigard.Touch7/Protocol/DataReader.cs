/*
 * Reads the device's binary fields from a byte array. DataReader wraps the array in a MemoryStream
 * so BinaryReader's little-endian reads apply to it. The extension methods add big-endian integers
 * and the 10-byte date layout that DataWriter.WriteDateTime produces.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    using System.IO;
    using System;

    internal class DataReader : BinaryReader
    {
        public DataReader(byte[] data) : base(new MemoryStream(data))
        {}

        protected void Dispose()
        {
            base.Dispose(true);
        }
    }

    internal static class BinaryReaderExtensions
    {
        /// <summary>
        /// Reverses the bytes before BitConverter decodes them, so on a little-endian host the
        /// first byte read becomes the most significant: bytes 12 34 give 0x1234.
        /// </summary>
        public static UInt16 ReadUInt16Be(this BinaryReader reader)
        {
            byte[] data = reader.ReadBytes(2);
            Array.Reverse(data);
            return BitConverter.ToUInt16(data, 0);
        }
        
        public static UInt32 ReadUInt32Be(this BinaryReader reader)
        {
            byte[] data = reader.ReadBytes(4);
            Array.Reverse(data);
            return BitConverter.ToUInt32(data, 0);
        }

        public static UInt64 ReadUInt64Be(this BinaryReader reader)
        {
            byte[] data = reader.ReadBytes(8);
            Array.Reverse(data);
            return BitConverter.ToUInt64(data, 0);
        }

        /// <summary>
        /// All ten bytes are read before any check, so the stream moves past the field even when
        /// null is returned. A year of 0 means no date. Values that DateTime rejects also give
        /// null, such as month 13, or a millisecond field of 60000 or more, which makes second 60.
        /// The millisecond field also carries the seconds: 45123 splits into second 45 and
        /// millisecond 123.
        /// </summary>
        public static DateTime? ReadDateTime(this BinaryReader reader)
        {
            try
            {
                UInt16 year = reader.ReadUInt16();
                byte month = reader.ReadByte();
                byte day = reader.ReadByte();
                byte hour = reader.ReadByte();
                byte minute = reader.ReadByte();
                UInt16 milliseconds = reader.ReadUInt16();
                Int16 deviation = reader.ReadInt16();
                return year == 0 ? (DateTime?)null : new DateTime(year, month, day, hour, minute, milliseconds / 1000, milliseconds % 1000);
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
        }
    }
}
