/*
 * Message id width choice, implicitly 0 for U16 and 1 for U32.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
	public enum E_epcr_frame_info_message_id
	{
		EPCR_FI_MID_U16,
		EPCR_FI_MID_U32
	}
}
