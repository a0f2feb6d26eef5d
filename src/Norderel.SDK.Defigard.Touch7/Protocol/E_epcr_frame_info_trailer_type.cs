/*
 * Trailer kinds numbered implicitly 0 to 4, so reordering changes values.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
	public enum E_epcr_frame_info_trailer_type
	{
		EPCR_FI_TT_NOTRAILER,
		EPCR_FI_TT_MAGICVALUE,
		EPCR_FI_TT_CRC16,
		EPCR_FI_TT_CRC32,
		EPCR_FI_TT_DATAPROVIDED
	}
}
