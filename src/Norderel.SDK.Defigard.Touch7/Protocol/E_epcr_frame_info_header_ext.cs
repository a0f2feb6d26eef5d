/*
 * Header extension selector with the explicit values 0 and 1.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
	public enum E_epcr_frame_info_header_ext
	{
		EPCR_FI_HE_0 = 0,
		EPCR_FI_HE_1 = 1
	}
}
