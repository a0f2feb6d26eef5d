/*
 * Header data flag, implicitly 0 and 1; TrendDataMessage sets PROVIDED after filling header data.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
	public enum E_epcr_frame_info_header_data
	{
		EPCR_FI_HD_NOTPROVIDED,
		EPCR_FI_HD_PROVIDED
	}
}
