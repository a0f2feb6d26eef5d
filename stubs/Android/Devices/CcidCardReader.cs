// Stand-in of a CCID smart-card reader with a Belgian eID card inserted: it answers the CCID
// messages (power on/off, XfrBlock carrying SELECT FILE and READ BINARY) from the card's files,
// read from $JALBEVIO_EID_CARD: a folder holding the files 4031 (identity) and 4033 (address), or a
// JSON file {"4031": base64, "4033": base64}. Unset: no reader is attached.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Stubs.Android.Devices
{
    public class CcidCardReader
    {
        private static readonly byte[] Atr = { 0x3B, 0x98, 0x13, 0x40, 0x0A, 0xA5, 0x03, 0x01, 0x01, 0x01, 0xAD, 0x13, 0x11 };

        private Dictionary<string, byte[]> _files;
        private byte[] _selected;
        private bool _powered;

        public CcidCardReader(Dictionary<string, byte[]> files)
        {
            _files = files;
        }

        /// <summary>
        /// The reader of the configured card, or null when none is configured.
        /// </summary>
        public static CcidCardReader FromSetting()
        {
            var files = InsertedCard();
            return files == null ? null : new CcidCardReader(files);
        }

        /// <summary>
        /// The files of the card in the reader now (read again at each power on, so a card taken
        /// out or changed is seen by a reader that stays connected); null when none is configured.
        /// </summary>
        private static Dictionary<string, byte[]> InsertedCard()
        {
            var path = Environment.GetEnvironmentVariable("JALBEVIO_EID_CARD");
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            if (Directory.Exists(path))
            {
                return new[] { "4031", "4033" }.Where(f => File.Exists(Path.Combine(path, f)))
                    .ToDictionary(f => f, f => File.ReadAllBytes(Path.Combine(path, f)));
            }
            // A missing file is a reader with no card in it.
            var json = File.Exists(path) ? Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(path)) : new Newtonsoft.Json.Linq.JObject();
            return json.Properties().ToDictionary(p => p.Name, p => Convert.FromBase64String((string)p.Value));
        }

        private bool CardPresent => _files.Count > 0;

        /// <summary>
        /// Whether a card is in the reader now (without powering it).
        /// </summary>
        public bool CardInserted => InsertedCard()?.Count > 0;

        /// <summary>
        /// The APDU-level use of the reader by the vendor SDK stand-ins, one CCID message each: the ATR,
        /// or null when no card answers.
        /// </summary>
        public byte[] PowerOn() => Data(Exchange(Header(0x62, 0, 0, 0, 0)));

        public void PowerOff() => Exchange(Header(0x63, 0, 0, 0, 0));

        /// <summary>
        /// The card's response (data and status word), or null when the card is not powered.
        /// </summary>
        public byte[] Transmit(byte[] apdu) => Data(Exchange(Header(0x6F, apdu.Length, 0, 0, 0).Concat(apdu).ToArray()));

        /// <summary>
        /// Transmit as a T=0 reader does it: a command answered 6C xx (wrong length) is sent again with Le xx.
        /// </summary>
        public byte[] TransmitT0(byte[] apdu)
        {
            var response = Transmit(apdu);
            return response?.Length == 2 && response[0] == 0x6C
                ? Transmit(apdu.Take(apdu.Length - 1).Concat(new[] { response[1] }).ToArray())
                : response;
        }

        private static byte[] Data(byte[] reply) => reply[7] >> 6 == 0 ? reply.Skip(10).ToArray() : null;

        /// <summary>
        /// Answers one PC_to_RDR message with the RDR_to_PC message the reader sends back.
        /// </summary>
        public byte[] Exchange(byte[] message)
        {
            var type = message[0];
            var sequence = message[6];
            if (type == 0x62)
            {
                _files = InsertedCard() ?? new Dictionary<string, byte[]>();
            }
            if (!CardPresent)
            {
                // Command failed, no ICC present; error ICC_MUTE.
                return Header(type == 0x63 ? (byte)0x81 : (byte)0x80, 0, sequence, 0x42, 0xFE);
            }
            switch (type)
            {
                case 0x62:
                    _powered = true;
                    _selected = null;
                    return Header(0x80, Atr.Length, sequence, 0, 0).Concat(Atr).ToArray();
                case 0x63:
                    _powered = false;
                    return Header(0x81, 0, sequence, 0x01, 0);
                case 0x6F when _powered:
                    var length = BitConverter.ToInt32(message, 1);
                    var response = Apdu(message.Skip(10).Take(length).ToArray());
                    return Header(0x80, response.Length, sequence, 0, 0).Concat(response).ToArray();
                default:
                    // Command failed, ICC present but inactive; error HW_ERROR.
                    return Header(0x80, 0, sequence, 0x41, 0xFB);
            }
        }

        private byte[] Apdu(byte[] apdu)
        {
            if (apdu.Length >= 7 && apdu[1] == 0xA4)
            {
                var id = $"{apdu[apdu.Length - 2]:X2}{apdu[apdu.Length - 1]:X2}";
                if (id == "3F00" || id == "DF01")
                {
                    _selected = null;
                    return new byte[] { 0x90, 0x00 };
                }
                return _files.TryGetValue(id, out _selected) ? new byte[] { 0x90, 0x00 } : new byte[] { 0x6A, 0x82 };
            }
            if (apdu.Length == 5 && apdu[1] == 0xB0)
            {
                if (_selected == null)
                {
                    return new byte[] { 0x69, 0x86 };
                }
                var offset = (apdu[2] << 8) | apdu[3];
                var wanted = apdu[4] == 0 ? 256 : apdu[4];
                var left = _selected.Length - offset;
                if (left <= 0)
                {
                    return new byte[] { 0x6B, 0x00 };
                }
                if (wanted > left)
                {
                    return new byte[] { 0x6C, (byte)left };
                }
                return _selected.Skip(offset).Take(wanted).Concat(new byte[] { 0x90, 0x00 }).ToArray();
            }
            return new byte[] { 0x6D, 0x00 };
        }

        private static byte[] Header(byte type, int length, byte sequence, byte status, byte error) =>
            new[] { type, (byte)length, (byte)(length >> 8), (byte)(length >> 16), (byte)(length >> 24), (byte)0, sequence, status, error, (byte)0 };
    }

    /// <summary>
    /// The reader's end of a byte link: what is written is answered at once, and reads return the
    /// answer.
    /// </summary>
    public class CcidLink
    {
        private readonly CcidCardReader _reader;
        private byte[] _pending = new byte[0];

        public CcidLink(CcidCardReader reader)
        {
            _reader = reader;
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            _pending = _reader.Exchange(buffer.Skip(offset).Take(count).ToArray());
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            var n = Math.Min(count, _pending.Length);
            Array.Copy(_pending, 0, buffer, offset, n);
            _pending = _pending.Skip(n).ToArray();
            return n;
        }
    }
}
