/*
 * Base for the device messages, holding the message id, the frame header and the raw payload. An
 * outgoing request is created from a MessageId and gets a default header for a plain request with
 * no payload or header data; subclass constructors then adjust that header. An incoming message is
 * created from a received header and payload, and subclasses decode their fields from these in
 * their own constructors.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    internal class DefigardMessage
    {
        public DefigardMessage(MessageId messageId)
        {
            // Must be set before InitFrameHeader, which copies MessageId into the header.
            MessageId = messageId;
            InitFrameHeader();
        }

        public DefigardMessage(FrameHeader header, byte[] payload)
        {
            FrameHeader = header;
            Payload = payload;
            // Taken from the header so that MessageId and FrameHeader.MessageId agree.
            MessageId = header.MessageId;
        }
        
        /// <summary>
        /// Defaults: request type, EPCR_FI_MID_U16 message id form, EPCR_FI_HC_CRC16 header
        /// checksum, no payload, no trailer, and instance id, phindex, request id and header data
        /// all marked not provided. Every numeric field starts at 0 and the status at success.
        /// </summary>
        private void InitFrameHeader()
        {
            FrameHeader = new FrameHeader
            {
                FrameInfo = new T_epcr_frame_info
                {
                    HeaderExtension = E_epcr_frame_info_header_ext.EPCR_FI_HE_0,
                    MessageType = E_epcr_frame_info_message_type.EPCR_FI_MT_REQUEST,
                    InstanceId = E_epcr_frame_info_instance_id.EPCR_FI_IID_NOTPROVIDED,
                    Phindex = E_epcr_frame_info_phindex.EPCR_FI_PHIDX_NOTPROVIDED,
                    MessageId = E_epcr_frame_info_message_id.EPCR_FI_MID_U16,
                    TrailerType = E_epcr_frame_info_trailer_type.EPCR_FI_TT_NOTRAILER,
                    PayloadType= E_epcr_frame_info_payload_type.EPCR_FI_PT_NO,
                    RequestId = E_epcr_frame_info_request_id.EPCR_FI_RID_NOTPROVIDED,
                    HeaderChecksum = E_epcr_frame_info_header_checksum.EPCR_FI_HC_CRC16,
                    HeaderData = E_epcr_frame_info_header_data.EPCR_FI_HD_NOTPROVIDED
                },
                HeaderDataLength = 0,
                InstanceId = 0,
                Phindex = 0,
                MessageId = MessageId,
                RequestId = 0,
                ResponseStatus = E_epcr_frame_rep_stat.EPCR_F_RS_SUCCESS,
                ChunkOffset = 0,
                ChunkLength = 0,
                TotalLength = 0,
                HeaderChecksum = 0,
                CalcChecksum = 0,
            };
        }
        
        public MessageId MessageId { get; set; }
        public FrameHeader FrameHeader { get; set; }
        public byte[] Payload { get; set; }
        /// <summary>
        /// False for both null and empty payloads.
        /// </summary>
        public bool HasPayload => Payload != null && Payload.Length > 0;
        
        /// <summary>
        /// True only for first, middle and last chunks; a single-frame payload or no payload counts
        /// as not chunked.
        /// </summary>
        public bool IsChunkedPayload => FrameHeader.FrameInfo.PayloadType == E_epcr_frame_info_payload_type.EPCR_FI_PT_FIRST ||
                                        FrameHeader.FrameInfo.PayloadType == E_epcr_frame_info_payload_type.EPCR_FI_PT_MIDDLE ||
                                        FrameHeader.FrameInfo.PayloadType == E_epcr_frame_info_payload_type.EPCR_FI_PT_LAST;

        public bool IsFirstPayload => FrameHeader.FrameInfo.PayloadType == E_epcr_frame_info_payload_type.EPCR_FI_PT_FIRST;
        public bool IsMiddlePayload => FrameHeader.FrameInfo.PayloadType == E_epcr_frame_info_payload_type.EPCR_FI_PT_MIDDLE;
        public bool IsLastPayload => FrameHeader.FrameInfo.PayloadType == E_epcr_frame_info_payload_type.EPCR_FI_PT_LAST;
        public bool IsSinglePayload => FrameHeader.FrameInfo.PayloadType == E_epcr_frame_info_payload_type.EPCR_FI_PT_SINGLE;
    }

}
