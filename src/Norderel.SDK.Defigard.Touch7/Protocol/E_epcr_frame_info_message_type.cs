/*
 * Frame message kinds with explicit values 0 to 3, unaffected by reordering.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
	public enum E_epcr_frame_info_message_type
	{
		EPCR_FI_MT_REQUEST = 0,
		EPCR_FI_MT_RESPONSE = 1,
		EPCR_FI_MT_ONEWAY = 2,
		EPCR_FI_MT_PUSH = 3
	}
}
