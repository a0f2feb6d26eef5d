/*
 * Data holders for a frame header. T_epcr_frame_info carries the enum settings for the header's
 * fields, and FrameHeader carries the values themselves. Requests that attach HeaderData also
 * switch FrameInfo.HeaderData to EPCR_FI_HD_PROVIDED.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    public class T_epcr_frame_info
    {
        public E_epcr_frame_info_header_ext HeaderExtension { get; set; }
        public E_epcr_frame_info_message_type MessageType { get; set; }
        public E_epcr_frame_info_instance_id InstanceId { get; set; }
        public E_epcr_frame_info_phindex Phindex { get; set; }
        public E_epcr_frame_info_message_id MessageId { get; set; }
        public E_epcr_frame_info_trailer_type TrailerType { get; set; }
        public E_epcr_frame_info_payload_type PayloadType { get; set; }
        public E_epcr_frame_info_request_id RequestId { get; set; }
        public E_epcr_frame_info_header_checksum HeaderChecksum { get; set; }
        public E_epcr_frame_info_header_data HeaderData { get; set; }
    }
 
    public class FrameHeader
    {
        public ushort MagicStart { get; set; }
        public uint HeaderDataLength { get; set; }
        public ushort InstanceId { get; set; }
        public ushort Phindex { get; set; }
        public MessageId MessageId { get; set; }
        public uint RequestId { get; set; }
        public E_epcr_frame_rep_stat ResponseStatus { get; set; }
        public ulong ChunkOffset { get; set; }
        public uint ChunkLength { get; set; }
        public ulong TotalLength { get; set; }
        /// <summary>
        /// Raw bytes whose layout depends on the message: subclasses decode it from replies or fill
        /// it when building requests.
        /// </summary>
        public byte[] HeaderData { get; set; }
        
        public uint HeaderChecksum { get; set; }
        public uint CalcChecksum { get; set; }
        
        public uint HeaderLength { get; set; }

        /// <summary>
        /// Initialised here so a new FrameHeader has a non-null FrameInfo; DefigardMessage replaces
        /// it with its own defaults.
        /// </summary>
        public T_epcr_frame_info FrameInfo { get; set; } = new T_epcr_frame_info();
    }
}
