/*
 * Bridge contract for eID reading whose result comes back as a string rather than a BelgianEid.
 */
namespace JalbeVio.Wrapper.eIDReader
{
    public interface IBelgianEidServiceBridge
    {
        void StartReadEid();
        bool HasReadEid();
        string GetReadEid();
    }
}
