/*
 * Header checksum choices with explicit values 0, 1 and 2.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
	public enum E_epcr_frame_info_header_checksum
	{
		EPCR_FI_HC_NO = 0,
		EPCR_FI_HC_CRC16 = 1,
		EPCR_FI_HC_CRC32 = 2
	}
}
