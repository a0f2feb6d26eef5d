/*
 * Deletes all WebView web storage data on a pool thread and returns that task for callers to
 * await.
 */
using System.Threading.Tasks;
using Android.Webkit;
using JalbeVio.Wrapper.Services;
using JalbeVio.Wrapper.Logging.NLog;
using NLog;

public class ClearBrowserCacheService : IClearBrowserCacheService
{
    public Task Clear()
    {
        return Task.Run(() =>
        {
            WebStorage.Instance.DeleteAllData();
        });
    }
}
