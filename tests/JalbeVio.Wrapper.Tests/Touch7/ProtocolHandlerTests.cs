using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Norderel.SDK.Defigard.Touch7.Protocol;
using Xunit;

namespace JalbeVio.Wrapper.Tests.Touch7
{
    public class ProtocolHandlerTests
    {
        private static readonly DateTime DeviceTime = new DateTime(2024, 3, 14, 10, 2, 3, 456);

        /// <summary>
        /// A device's reply as it goes on the wire: CRC16 header checksum, CRC16 payload trailer.
        /// </summary>
        private static byte[] Reply(MessageId id, byte[] headerData, byte[] payload)
        {
            var header = new FrameHeader
            {
                MessageId = id,
                HeaderData = headerData,
                TotalLength = (ulong)(payload?.Length ?? 0),
                FrameInfo = new T_epcr_frame_info
                {
                    MessageType = E_epcr_frame_info_message_type.EPCR_FI_MT_RESPONSE,
                    HeaderChecksum = E_epcr_frame_info_header_checksum.EPCR_FI_HC_CRC16,
                    HeaderData = headerData != null ? E_epcr_frame_info_header_data.EPCR_FI_HD_PROVIDED : E_epcr_frame_info_header_data.EPCR_FI_HD_NOTPROVIDED,
                    PayloadType = payload != null ? E_epcr_frame_info_payload_type.EPCR_FI_PT_SINGLE : E_epcr_frame_info_payload_type.EPCR_FI_PT_NO,
                    TrailerType = payload != null ? E_epcr_frame_info_trailer_type.EPCR_FI_TT_CRC16 : E_epcr_frame_info_trailer_type.EPCR_FI_TT_NOTRAILER
                }
            };
            return new ProtocolHandler().Serialize(new DefigardMessage(header, payload));
        }

        private static byte[] TimeFrame()
        {
            var writer = new DataWriter();
            writer.WriteDateTime(DeviceTime);
            return Reply(MessageId.GetCurrentTime, writer.Data, null);
        }

        private static byte[] DeviceInfoFrame()
        {
            var serial = Encoding.UTF8.GetBytes("104233");
            var writer = new DataWriter();
            writer.Write((ushort)0x1300);
            writer.Write((ushort)serial.Length);
            writer.Write(serial);
            return Reply(MessageId.GetDeviceInformation, null, writer.Data);
        }

        private static byte[] Flip(byte[] frame, int index)
        {
            var copy = (byte[])frame.Clone();
            copy[index] ^= 0xFF;
            return copy;
        }

        /// <summary>
        /// Each chunk is one AddData call; the expected messages name their type and check a decoded field.
        /// </summary>
        public static IEnumerable<object[]> Streams()
        {
            var time = TimeFrame();
            var info = DeviceInfoFrame();
            // Split: the frame arrives a few bytes at a time.
            yield return new object[] { Enumerable.Range(0, (time.Length + 4) / 5).Select(i => time.Skip(i * 5).Take(5).ToArray()).ToArray(), new[] { "time" } };
            // Joined: two frames in one read, and the second one's tail in the next read.
            yield return new object[] { new[] { time.Concat(info.Take(10)).ToArray(), info.Skip(10).ToArray() }, new[] { "time", "info" } };
            // Noise, then a frame with a corrupted response status (header checksum fails), then a good one.
            yield return new object[] { new[] { new byte[] { 0x00, 0xA5, 0x13 }.Concat(Flip(time, 13)).Concat(info).ToArray() }, new[] { "info" } };
            // A corrupted payload byte (trailer CRC fails) drops that frame only.
            yield return new object[] { new[] { Flip(info, info.Length - 4).Concat(time).ToArray() }, new[] { "time" } };
        }

        [Theory]
        [MemberData(nameof(Streams))]
        public void AddData_RaisesOneTypedMessagePerIntactFrame(byte[][] chunks, string[] expected)
        {
            var handler = new ProtocolHandler();
            var received = new List<DefigardMessage>();
            handler.MessageReceived += (s, e) => received.Add(e.Message);

            foreach (var chunk in chunks)
            {
                handler.AddData(chunk);
            }

            Assert.Equal(expected, received.Select(m => m switch
            {
                GetCurrentTimeMessage t when t.DeviceTime == DeviceTime => "time",
                GetDeviceInformationMessage d when d.SerialNumber == "104233" => "info",
                _ => m.GetType().Name
            }).ToArray());
        }
    }
}
