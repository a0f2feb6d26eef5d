/*
 * Asks for the patient of one intervention and decodes the reply. The request constructor puts the
 * intervention id into the header data as 32 NUL-padded ASCII bytes and marks header data as
 * provided. The decoding constructor reads the id back from the reply's header data. It then
 * builds a Patient from the payload's tag, length, value records and logs any tag it doesn't know.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    using System.Text;
    using System.Linq;
    using NLog;

    internal class GetPatientInformationMessage : DefigardMessage
    {
        private static readonly ILogger Logger = NLog.LogManager.GetCurrentClassLogger();
        
        public GetPatientInformationMessage(string interventionId) : base(MessageId.GetPatientInformation)
        {
            InterventionId = interventionId;
            FrameHeader.HeaderDataLength = 32;
            FrameHeader.HeaderData = Encoding.ASCII.GetBytes(interventionId);
            // Pads with zero bytes up to 32, so an id of 5 characters gets 27 zeros. The id must
            // encode to at most 32 ASCII bytes for the padding length to be valid.
            FrameHeader.HeaderData = FrameHeader.HeaderData.Concat(new byte[FrameHeader.HeaderDataLength - FrameHeader.HeaderData.Length]).ToArray();
            FrameHeader.FrameInfo.HeaderData = E_epcr_frame_info_header_data.EPCR_FI_HD_PROVIDED;
        }
        
        public GetPatientInformationMessage(FrameHeader header, byte[] payload) : base(header, payload)
        {
            DecodeHeader();
            DecodePayload();
        }
        
        private void DecodeHeader()
        {
            using DataReader reader = new DataReader(FrameHeader.HeaderData);
            byte[] value = reader.ReadBytes(32);
            InterventionId = Encoding.ASCII.GetString(value).TrimEnd('\0');
        }
        
        private void DecodePayload()
        {
            Patient patient = new Patient();
            using DataReader reader = new DataReader(Payload);
            // Records use a little-endian tag (2 bytes) and length (2 bytes). The value bytes are
            // consumed before the switch, so unrecognised tags keep the reader aligned.
            while (reader.BaseStream.Length > reader.BaseStream.Position)
            {
                TagId tagId = (TagId)reader.ReadUInt16();
                ushort length = reader.ReadUInt16();
                byte[] value = reader.ReadBytes(length);
                switch (tagId)
                {
                    case TagId.PatientId:
                        patient.Id = Encoding.UTF8.GetString(value).TrimEnd('\0');
                        break;
                    case TagId.PatientGender:
                        // Gender, age and type are single bytes taken from value[0], so these tags
                        // need a length of at least 1.
                        patient.Gender = (PatientGender)value[0];
                        break;
                    case TagId.PatientAge:
                        patient.Age = value[0];
                        break;
                    case TagId.PatientName:
                        patient.Name = Encoding.UTF8.GetString(value).TrimEnd('\0');
                        break;
                    case TagId.PatientFirstName:
                        patient.FirstName = Encoding.UTF8.GetString(value).TrimEnd('\0');
                        break;
                    case TagId.PatientType:
                        patient.Type = (PatientType)value[0];
                        break;
                    default:
                        Logger.Warn($"unknown tag in GetPatientInformation message payload 0x{tagId:X}");
                        break;
                }
            }
            // Assigned only after the loop, so Patient is set once with all decoded fields.
            Patient = patient;
        }

        public string InterventionId { get; private set; }
        public Patient Patient { get; private set; }
    }
}
