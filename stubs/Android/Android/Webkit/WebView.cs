// Stand-in of Android.Webkit: a WebView that keeps its settings, loaded URL, clients and the
// JavaScript interfaces added to it; the host calls those interfaces as the page's script does.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Webkit
{
    [AttributeUsage(AttributeTargets.Method)]
    public class JavascriptInterfaceAttribute : Attribute
    {
    }

    public enum CacheModes
    {
        Default = -1,
        CacheOnly = 3
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
        public bool AllowFileAccess { get; set; }
        public bool SaveFormData { get; set; }
        public bool SavePassword { get; set; }
        public CacheModes CacheMode { get; set; }
        public bool AppCacheEnabled { get; private set; }
        public long AppCacheMaxSize { get; private set; }
        public string AppCachePath { get; private set; }
        public bool GeolocationEnabled { get; private set; }

        public void SetAppCacheEnabled(bool flag) => AppCacheEnabled = flag;

        public void SetAppCacheMaxSize(long size) => AppCacheMaxSize = size;

        public void SetAppCachePath(string path) => AppCachePath = path;

        public void SetGeolocationEnabled(bool flag) => GeolocationEnabled = flag;
    }

    public class WebView : Android.Views.View
    {
        private readonly List<string> _history = new List<string>();

        public WebView(Context context) : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public Dictionary<string, Java.Lang.Object> JavascriptInterfaces { get; } = new Dictionary<string, Java.Lang.Object>();

        public WebViewClient WebViewClient { get; private set; }

        public WebChromeClient WebChromeClient { get; private set; }

        public string Url => _history.Count > 0 ? _history[_history.Count - 1] : null;

        public static bool WebContentsDebuggingEnabled { get; private set; }

        public static void SetWebContentsDebuggingEnabled(bool enabled) => WebContentsDebuggingEnabled = enabled;

        public void AddJavascriptInterface(Java.Lang.Object obj, string name) => JavascriptInterfaces[name] = obj;

        public void SetWebViewClient(WebViewClient client) => WebViewClient = client;

        public void SetWebChromeClient(WebChromeClient client) => WebChromeClient = client;

        /// <summary>
        /// Loads the URL unless the client takes it over, as a link followed in the page is.
        /// </summary>
        public void LoadUrl(string url)
        {
            // Here the page counts as loaded at once: the URL goes into Url and history without
            // any fetch, and only the request overload of ShouldOverrideUrlLoading is asked.
            if (WebViewClient == null || !WebViewClient.ShouldOverrideUrlLoading(this, new WebResourceRequest(url)))
            {
                _history.Add(url);
            }
        }

        public void StopLoading()
        {
        }

        public bool CanGoBack() => _history.Count > 1;

        /// <summary>
        /// Android ignores GoBack when it cannot go back; here the last entry is dropped anyway, so
        /// Url turns null with one entry and an empty history throws.
        /// </summary>
        public void GoBack() => _history.RemoveAt(_history.Count - 1);

        /// <summary>
        /// Empty here, as are StopLoading, ClearFormData and ClearMatches; Android clears its
        /// cache.
        /// </summary>
        public void ClearCache(bool includeDiskFiles)
        {
        }

        public void ClearFormData()
        {
        }

        public void ClearHistory()
        {
            if (_history.Count > 1)
            {
                _history.RemoveRange(0, _history.Count - 1);
            }
        }

        public void ClearMatches()
        {
        }
    }

    public interface IWebResourceRequest
    {
        Android.Net.Uri Url { get; }
    }

    internal class WebResourceRequest : IWebResourceRequest
    {
        public WebResourceRequest(string url)
        {
            Url = Android.Net.Uri.Parse(url);
        }

        public Android.Net.Uri Url { get; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => false;

        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
    }

    public class ConsoleMessage : Java.Lang.Object
    {
        private readonly string _message;
        private readonly int _lineNumber;
        private readonly string _sourceId;

        public ConsoleMessage(string message, string sourceId, int lineNumber)
        {
            _message = message;
            _sourceId = sourceId;
            _lineNumber = lineNumber;
        }

        public string Message() => _message;

        public int LineNumber() => _lineNumber;

        public string SourceId() => _sourceId;
    }

    public class WebChromeClient : Java.Lang.Object
    {
        public virtual bool OnConsoleMessage(ConsoleMessage consoleMessage) => false;
    }

    public class WebStorage : Java.Lang.Object
    {
        public static WebStorage Instance { get; } = new WebStorage();

        /// <summary>
        /// Deletes nothing here; Android removes all Web Storage data.
        /// </summary>
        public void DeleteAllData()
        {
        }
    }

    public static class URLUtil
    {
        public static bool IsNetworkUrl(string url) =>
            url != null && (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase));
    }
}
