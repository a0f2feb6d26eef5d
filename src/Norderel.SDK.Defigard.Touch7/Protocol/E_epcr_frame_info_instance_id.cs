/*
 * Instance id flag, implicitly 0 for NOTPROVIDED and 1 for PROVIDED.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
	public enum E_epcr_frame_info_instance_id
	{
		EPCR_FI_IID_NOTPROVIDED,
		EPCR_FI_IID_PROVIDED
	}
}
