/*
 * Payload kinds numbered 0 to 5 by order, then 7 explicitly; 6 is skipped.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
	public enum E_epcr_frame_info_payload_type
	{
		EPCR_FI_PT_NO,
		EPCR_FI_PT_SINGLE,
		EPCR_FI_PT_FIRST,
		EPCR_FI_PT_MIDDLE,
		EPCR_FI_PT_LAST,
		EPCR_FI_PT_ABORT_GAP,
		EPCR_FI_PT_SIZE_DEP = 7
	}
}
