/*
 * Gives the logging code its root folder: the app's external files directory path, read once from
 * the application context at construction.
 */
using JalbeVio.Wrapper.Logging.Services;

namespace JalbeVio.Wrapper.Droid.Services
{
    public class LogRootPathService : ILogRootPathService
    {
        public string RootPath { get; private set; }

        public LogRootPathService()
        {
            var context = Android.App.Application.Context;
            RootPath = context.GetExternalFilesDir("").AbsolutePath;
        }
    }
}
