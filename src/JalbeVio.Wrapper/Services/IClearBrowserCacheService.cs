/*
 * Contract for clearing the browser cache asynchronously; callers await the returned Task.
 */
using System.Threading.Tasks;

namespace JalbeVio.Wrapper.Services
{
    public interface IClearBrowserCacheService
    {
        Task Clear();
    }
}
