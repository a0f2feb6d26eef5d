using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Webkit;
using JalbeVio.Wrapper.Bridges;
using JalbeVio.Wrapper.Droid;
using JalbeVio.Wrapper.Logging.Models;
using JalbeVio.Wrapper.Pages;
using JalbeVio.Wrapper.Pages.Support;
using JalbeVio.Wrapper.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace JalbeVio.Wrapper.Tests.Droid
{
    [Collection("Forms")]
    public class MainActivityTests
    {
        private static Android.Webkit.WebView FrontOffice()
        {
            var webView = Tests.App.FormsFixture.Activity.Application.MainPage.Descendants().OfType<Xamarin.Forms.WebView>().First();
            return WebViewRenderer.Of(webView).Control;
        }

        /// <summary>
        /// Calls a bridge method by the name the page's script uses, as the WebView does.
        /// </summary>
        private static object Call(Android.Webkit.WebView webView, string bridge, string method, params object[] args)
        {
            var target = webView.JavascriptInterfaces[bridge];
            var info = target.GetType().GetMethods().Single(m => m.GetCustomAttributes(typeof(Java.Interop.ExportAttribute), false)
                .Cast<Java.Interop.ExportAttribute>().Any(e => e.Name == method));
            return info.Invoke(target, args);
        }

        [Fact]
        public void OnCreateBuildsTheContainerStartsLoggingAndShowsTheMainPage()
        {
            Assert.IsType<MibeTroMainPage>(Tests.App.FormsFixture.Activity.Application.MainPage);
            Assert.NotNull(DependencyService.Resolve<SupportPage>());
            Assert.NotNull(DependencyService.Resolve<LoggingPage>());
            Assert.NotNull(DependencyService.Resolve<IDeviceInfoBridge>());
            Assert.NotNull(DependencyService.Resolve<IDefibrilatorBridge>());
            Assert.NotNull(DependencyService.Resolve<ICameraBridge>());
            Assert.NotNull(DependencyService.Resolve<eIDReader.IBelgianEidServiceBridge>());
            Assert.IsType<Wrapper.Droid.Services.AlertService>(DependencyService.Resolve<IAlertService>());
            Assert.Equal(new Version(1, 0, 0), DependencyService.Resolve<IVersionProvider>().GetVersion());
            var logs = Path.Combine(Android.Content.Context.HomePath, "files", "logs");
            Assert.NotEmpty(Directory.GetFiles(logs, "*.log"));
        }

        [Fact]
        public void FrontOfficeWebViewCarriesTheThreeBridges()
        {
            var webView = FrontOffice();
            Assert.Equal(new[] { "mibeTroNative", "nativeDefibrillator", "nativeDeviceInfo" }, webView.JavascriptInterfaces.Keys.OrderBy(k => k));
            Assert.IsType<CustomWebChromeClient>(webView.WebChromeClient);

            Assert.Equal(global::JalbeVio.Wrapper.App.Config.DeviceId, Call(webView, "nativeDeviceInfo", "getDeviceId"));
            Assert.Equal(Bridges.OperatingSystem.Android, Call(webView, "nativeDeviceInfo", "getOS"));
            Call(webView, "nativeDeviceInfo", "setLogLevel", LogLevelValue.Warn);
            Assert.Equal(LogLevelValue.Warn, Call(webView, "nativeDeviceInfo", "getLogLevel"));

            Call(webView, "mibeTroNative", "addToCache", "trip", "T-42");
            Assert.Equal("T-42", Call(webView, "mibeTroNative", "getFromCache", "trip"));
            Call(webView, "mibeTroNative", "removeFromCache", "trip");
            Assert.Equal("", Call(webView, "mibeTroNative", "getFromCache", "trip"));
        }

        [Fact]
        public void WebLinksLoadInPlaceAndAnIntentStartsItsInstalledAppOrIsRefused()
        {
            const string scan = "intent://scan/#Intent;scheme=zxing;package=com.google.zxing.client.android;end";
            var webView = FrontOffice();
            var toasts = new List<string>();
            var started = new List<Android.Content.Intent>();
            Android.Widget.Toast.Shown = toasts.Add;
            Android.App.Activity.Started = started.Add;
            try
            {
                webView.LoadUrl("https://localhost/report");
                Assert.Equal("https://localhost/report", webView.Url);

                Environment.SetEnvironmentVariable("JALBEVIO_APPS", "com.google.zxing.client.android");
                webView.LoadUrl(scan);
                Assert.Equal("com.google.zxing.client.android", Assert.Single(started).Package);
                Assert.Empty(toasts);

                Environment.SetEnvironmentVariable("JALBEVIO_APPS", null);
                webView.LoadUrl(scan);
                Assert.Single(started);
                Assert.Contains(Resources.MobileResources.label_no_application_that_can_handle_the_request, toasts);
            }
            finally
            {
                Android.Widget.Toast.Shown = null;
                Android.App.Activity.Started = null;
                Environment.SetEnvironmentVariable("JALBEVIO_APPS", null);
            }
        }
    }
}
