/*
 * A single reserved frame-info value, fixed at 0.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
	public enum E_epcr_frame_info_reserved
	{
		EPCR_FI_R = 0
	}
}
