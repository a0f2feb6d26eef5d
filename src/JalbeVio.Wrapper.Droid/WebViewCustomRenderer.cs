/*
 * Replaces the Android renderer for every Forms WebView. When a view is attached, it enables
 * JavaScript, DOM storage, file access and an app cache, and turns off saving of form data and
 * passwords. It chooses the cache mode from connectivity. When the configured API URL differs from
 * the one last seen, it wipes web storage, cache, form data, history and matches. It then exposes
 * three JavaScript bridge objects and installs the custom clients.
 */
using JalbeVio.Wrapper.Bridges;
using JalbeVio.Wrapper.Droid.Bridges;

using Android.Content;
using Android.OS;
using Android.Webkit;

using Plugin.CurrentActivity;
using Plugin.Connectivity;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using WebView = Android.Webkit.WebView;
using JalbeVio.Wrapper.Services;
using Microsoft.AppCenter;
using Android.Net;
using Android.App;
using Android.Content.PM;
using Android.Widget;
using JalbeVio.Wrapper.Resources;
using JalbeVio.Wrapper.Events;
using JalbeVio.Wrapper.Logging;

[assembly: ExportRenderer(typeof(Xamarin.Forms.WebView), typeof(JalbeVio.Wrapper.Droid.WebViewCustomRenderer))]

namespace JalbeVio.Wrapper.Droid
{
    public class WebViewCustomRenderer : WebViewRenderer
    {
        /// <summary>
        /// Static, so the last API URL seen survives across renderers; it starts as the current
        /// config value, so the first view clears nothing.
        /// </summary>
        private static string CurrentApiUrl { get; set; } = App.Config.ApiUrl;

        public WebViewCustomRenderer() { }
        public WebViewCustomRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            // NewElement is null when the element is detached, and then no setup is needed.
            if (e.NewElement == null)
            {
                return;
            }

            Control.Settings.JavaScriptEnabled = true;

            Control.Settings.DomStorageEnabled = true;

            Control.Settings.AllowFileAccess = true;
            Control.Settings.SetAppCacheEnabled(true);
            // 1024 * 1024 * 8 is 8,388,608 bytes, an 8 MiB cache.
            Control.Settings.SetAppCacheMaxSize(1024 * 1024 * 8);
            Control.Settings.SetAppCachePath(Context.CacheDir.AbsolutePath);

            Control.Settings.SaveFormData = false;
            Control.Settings.SavePassword = false;

            if (CurrentApiUrl != App.Config.ApiUrl)
            {
                CurrentApiUrl = App.Config.ApiUrl;

                // delete cache when api environment changes
                WebStorage.Instance.DeleteAllData();
                Control.ClearCache(true);
                Control.ClearFormData();
                Control.ClearHistory();
                Control.ClearMatches();
            }

            if (CrossConnectivity.IsSupported)
            {
                // Connectivity is read once per element: offline, the view serves only cached
                // content.
                Control.Settings.CacheMode = CrossConnectivity.Current.IsConnected
                    ? CacheModes.Default
                    : CacheModes.CacheOnly;
            }
            else
            {
                Control.Settings.CacheMode = CacheModes.Default;
            }

            Control.Settings.SetGeolocationEnabled(true);

            AddJavascriptBridges();

            Control.SetWebViewClient(new CustomWebViewClient(
                Control.Context.ApplicationContext));
            Control.SetWebChromeClient(new CustomWebChromeClient());
        }

        private void AddJavascriptBridges()
        {
            // Each object is reachable from page scripts under the given name, for example
            // window.nativeDeviceInfo.
            Control.AddJavascriptInterface(
             new MibeTroJavaScriptAndroidInterface(Control.Context.ApplicationContext),
             "mibeTroNative");

            Control.AddJavascriptInterface(
                new DefibrillatorJavascriptAndroidInterface(
                    Control.Context.ApplicationContext,
                    DependencyService.Resolve<IDefibrilatorBridge>()),
                "nativeDefibrillator");

            Control.AddJavascriptInterface(
                new DeviceInfoJavascriptAndroidInterface(Control.Context.ApplicationContext),
                "nativeDeviceInfo");
        }
    }
}
