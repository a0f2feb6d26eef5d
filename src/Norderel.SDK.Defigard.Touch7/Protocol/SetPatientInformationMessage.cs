/*
 * Encodes patient details into a single-payload SetPatientInformation frame as a sequence of tag,
 * length and value entries. The tags go in the fixed order id, gender, age, name and first name,
 * and the payload length becomes the frame's total length. Null strings are replaced by empty
 * ones, so all five tags are always written.
 */
using System;
using System.Linq;
using System.Text;

namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    class SetPatientInformationMessage : DefigardMessage
    {
        public Patient Patient { get; private set; }
        private static readonly NLog.ILogger Logger = NLog.LogManager.GetCurrentClassLogger();

        public SetPatientInformationMessage(Patient patient)
            : base(MessageId.SetPatientInformation)
        {
            Patient = patient;
            Payload = EncodePayload(Patient);
            FrameHeader.TotalLength = (uint)Payload.Length;
            FrameHeader.FrameInfo.PayloadType = E_epcr_frame_info_payload_type.EPCR_FI_PT_SINGLE;
        }
        private byte[] EncodePayload(Patient patient)
        {
            using (DataWriter writer = new DataWriter())
            {
                WriteTag(writer, TagId.PatientId, patient.Id ?? "", 30);
                WriteTag(writer, TagId.PatientGender, (byte)patient.Gender);
                WriteTag(writer, TagId.PatientAge, (byte)patient.Age);
                WriteTag(writer, TagId.PatientName, patient.Name ?? "", 30);
                WriteTag(writer, TagId.PatientFirstName, patient.FirstName ?? "", 30);
                return writer.Data;
            }
        }

        /// <summary>
        /// A byte tag uses a length field of 1, followed by the single value byte.
        /// </summary>
        private void WriteTag(DataWriter writer, TagId tag, byte value)
        {
            writer.Write((ushort)tag); // Tag ID
            writer.Write((ushort)sizeof(byte)); // Tag Length
            writer.Write(value); // Value
        }
        private void WriteTag(DataWriter writer, TagId tag, string value, int tagLength)
        {
            if (value == null)
            {
                return;
            }
            var bytes = Encoding.UTF8.GetBytes(value);
            // Lengths are counted in UTF-8 bytes, not characters. A name with non-ASCII letters
            // can therefore exceed 30 bytes while having fewer than 30 characters.
            if(bytes.Length>tagLength)
            {
                throw new ArgumentException($"Value for tag {tag} is {bytes.Length} bytes when only {tagLength} bytes are allowed.");
            }
            writer.Write((ushort)tag); // Tag ID
            writer.Write((ushort)tagLength); // Tag Length
            // Values are zero-padded to the full tag length, so every string tag has the same
            // fixed size. For example, "Müller" takes 7 bytes and is followed by 23 zero bytes.
            writer.Write(bytes.Concat(new byte[tagLength - bytes.Length]).ToArray()); // Value
        }

        public SetPatientInformationMessage(FrameHeader header, byte[] payload)
         : base(header, payload)
        {
        }
    }
}
