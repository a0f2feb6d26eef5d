/*
 * A reader that starts an eID read which stops when the token is cancelled.
 */
using System.Threading;
using System.Threading.Tasks;
using JalbeVio.Wrapper.eIDReader;

namespace JalbeVio.Wrapper.Droid
{
    public interface IBelgianEidReaderWithCancel
    {
        Task<BelgianEid> StartReadEid(CancellationToken cancellationToken);
    }
}
