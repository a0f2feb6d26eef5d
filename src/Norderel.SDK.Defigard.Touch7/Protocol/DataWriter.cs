/*
 * Builds outgoing binary data in memory. DataWriter collects BinaryWriter output in a MemoryStream
 * and hands it out as an array. The extension methods add big-endian integers and the 10-byte date
 * layout that ReadDateTime decodes.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    using System.IO;
    using System;

    internal class DataWriter : BinaryWriter
    {
        public DataWriter() : base(new MemoryStream())
        {}

        /// <summary>
        /// ToArray returns a fresh copy of everything written so far, so later writes don't change
        /// an array already taken.
        /// </summary>
        public byte[] Data => ((MemoryStream) BaseStream).ToArray();

        protected void Dispose()
        {
            base.Dispose(true);
        }
    }

    internal static class BinaryWriterExtensions
    {
        /// <summary>
        /// Mirrors ReadUInt16Be: the bytes come from BitConverter in host order and are reversed,
        /// so 0x1234 is written as 12 34 on a little-endian host.
        /// </summary>
        public static void WriteBe(this BinaryWriter writer, UInt16 value)
        {
            byte[] data = BitConverter.GetBytes((value));
            Array.Reverse(data);
            writer.Write(data);
        }
        
        public static void WriteBe(this BinaryWriter writer, UInt32 value)
        {
            byte[] data = BitConverter.GetBytes(value);
            Array.Reverse(data);
            writer.Write(data);
        }

        public static void WriteBe(this BinaryWriter writer, UInt64 value)
        {
            byte[] data = BitConverter.GetBytes(value);
            Array.Reverse(data);
            writer.Write(data);
        }

        /// <summary>
        /// Writes the no-date value (all zeros).
        /// </summary>
        public static void WriteDateTime(this BinaryWriter writer)
        {
            writer.WriteDateTime(null);
        }

        /// <summary>
        /// Layout: year (2 bytes), then month, day, hour and minute, then seconds and milliseconds
        /// combined (2 bytes), then a 2-byte field always written as 0. All multi-byte parts are
        /// little-endian. For 10:30:45.123 the combined field is 45*1000+123 = 45123.
        /// </summary>
        public static void WriteDateTime(this BinaryWriter writer, DateTime? value)
        {
            if (value != null)
            {
                writer.Write((UInt16) value.Value.Year);
                writer.Write((byte) value.Value.Month);
                writer.Write((byte) value.Value.Day);
                writer.Write((byte) value.Value.Hour);
                writer.Write((byte) value.Value.Minute);
                writer.Write((UInt16) (value.Value.Second * 1000 + value.Value.Millisecond));
                writer.Write((Int16) 0);
            }
            else
            {
                // Ten zero bytes; the zero year is what ReadDateTime turns back into null.
                writer.Write((UInt16) 0);
                writer.Write((byte) 0);
                writer.Write((byte) 0);
                writer.Write((byte) 0);
                writer.Write((byte) 0);
                writer.Write((UInt16) 0);
                writer.Write((Int16) 0);
            }
        }
    }
}
