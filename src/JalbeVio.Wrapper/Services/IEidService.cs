/*
 * Contract for starting an eID read, checking whether it finished, and fetching the resulting
 * BelgianEid.
 */
using JalbeVio.Wrapper.eIDReader;

namespace JalbeVio.Wrapper.Services
{
    public interface IEidService
    {
        bool HasReadEid { get; }
        void StartReadEid();
        BelgianEid GetReadEid();
    }
}
