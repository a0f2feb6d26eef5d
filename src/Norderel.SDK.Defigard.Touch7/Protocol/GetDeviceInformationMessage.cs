/*
 * Requests device identity and decodes the reply payload, a run of tag, length, value records,
 * into four strings. Unknown tags are logged and skipped.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    using System.Text;
    using NLog;

    internal class GetDeviceInformationMessage : DefigardMessage
    {
        private static readonly ILogger Logger = NLog.LogManager.GetCurrentClassLogger();

        public GetDeviceInformationMessage() : base(MessageId.GetDeviceInformation)
        { } 
       
        public GetDeviceInformationMessage(FrameHeader header, byte[] payload) : base(header, payload)
        {
            DecodePayload();
        }
 
        private void DecodePayload()
        {
            using DataReader reader = new DataReader(Payload);
            // Each record is a little-endian tag (2 bytes), a length (2 bytes) and that many value
            // bytes. Bytes 00 13 05 00 followed by five characters set SerialNumber, since 00 13
            // reads as 0x1300. The loop stops once the position reaches the end.
            while (reader.BaseStream.Length > reader.BaseStream.Position)
            {
                ushort tagId = reader.ReadUInt16();
                ushort length = reader.ReadUInt16();
                // The value is read before the switch, so unknown tags are skipped without losing
                // alignment. A repeated tag overwrites the earlier value.
                byte[] value = reader.ReadBytes(length);
                switch (tagId)
                {
                    case 0x1300:
                        // Strings are UTF-8 with trailing NUL padding removed.
                        SerialNumber = Encoding.UTF8.GetString(value).TrimEnd('\0');
                        break;
                    case 0x1301:
                        DeviceName = Encoding.UTF8.GetString(value).TrimEnd('\0');
                        break;
                    case 0x1303:
                        VersionSoftware = Encoding.UTF8.GetString(value).TrimEnd('\0');
                        break;
                    case 0x1304:
                        VersionHardware = Encoding.UTF8.GetString(value).TrimEnd('\0');
                        break;
                    default:
                        Logger.Warn($"unknown tag in GetDeviceInformation message payload 0x{tagId:X}");
                        break;
                }
            }
        }

        public string DeviceName { get; private set; }
        public string SerialNumber { get; private set; }
        public string VersionSoftware { get; private set; }
        public string VersionHardware { get; private set; }
    }
}
