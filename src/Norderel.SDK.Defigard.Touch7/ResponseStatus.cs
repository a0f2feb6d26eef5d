/*
 * Response outcomes; values 0 to 6 match E_epcr_frame_rep_stat, while 7 and 8 have no counterpart
 * there.
 */
namespace Norderel.SDK.Defigard.Touch7
{
    public enum ResponseStatus
    {
        Success = 0,
        GeneralError = 1,
        UnsupportedRequest = 2,
        OutOfRange = 3,
        RetryRequest = 4,
        Busy = 5,
        UnsupportedParam = 6,
        RequestCanceled = 7,
        RequestTimeout = 8
    }
}
