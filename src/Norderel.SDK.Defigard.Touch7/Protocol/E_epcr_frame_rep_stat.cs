/*
 * Frame reply status codes 0 to 6; ResponseStatus uses the same numbers for these seven.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
	public enum E_epcr_frame_rep_stat
	{
		EPCR_F_RS_SUCCESS = 0,
		EPCR_F_RS_GENERAL_ERROR = 1,
		EPCR_F_RS_UNSUP_REQ = 2,
		EPCR_F_RS_OUTOFRANGE = 3,
		EPCR_F_RS_REQ_AGAIN = 4,
		EPCR_F_RS_BUSY = 5,
		EPCR_F_RS_UNSUPPORTED_PARAM = 6
	}
}
