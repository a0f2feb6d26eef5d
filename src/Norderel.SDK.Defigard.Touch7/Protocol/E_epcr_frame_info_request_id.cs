/*
 * Request id flag, implicitly 0 for NOTPROVIDED and 1 for PROVIDED.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
	public enum E_epcr_frame_info_request_id
	{
		EPCR_FI_RID_NOTPROVIDED,
		EPCR_FI_RID_PROVIDED
	}
}
