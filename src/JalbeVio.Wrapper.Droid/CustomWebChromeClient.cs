using Android.Util;
using Android.Webkit;

namespace JalbeVio.Wrapper.Droid
{
    public class CustomWebChromeClient : WebChromeClient
    {
        public CustomWebChromeClient()
        {
#if DEBUG
            // Only debug builds open the page to a remote debugger.
            WebView.SetWebContentsDebuggingEnabled(true);
#endif
        }

        public override bool OnConsoleMessage(ConsoleMessage consoleMessage)
        {
            Log.Debug("Ambulance Reports",
                      "{0} -- From line {1} of {2}",
                      consoleMessage.Message(),
                      consoleMessage.LineNumber(),
                      consoleMessage.SourceId());
            return true;
        }
    }
}
