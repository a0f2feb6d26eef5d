/*
 * Checks the Android activity's setup through the shared Forms fixture: the main page and log
 * files after start, the front-office WebView's three JavaScript bridges and chrome client, and
 * how the WebView treats web links versus intent URLs. FrontOffice finds the Forms WebView under
 * whatever main page is showing and returns its native control, and Call reaches a bridge method
 * by its exported script name through reflection. The link test replaces static hooks on Toast and
 * Activity with recorders and resets them in finally, so later tests in the collection do not
 * record into this test's lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Webkit;
using JalbeVio.Wrapper.Droid;
using JalbeVio.Wrapper.Pages;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace JalbeVio.Wrapper.Tests.Droid
{
    /// <summary>
    /// Tests in the same xUnit collection share its fixture and never run in parallel, so they all
    /// see one activity and one main page.
    /// </summary>
    [Collection("Forms")]
    public class MainActivityTests
    {
        /// <summary>
        /// Unlike Inputs.FrontOffice, no navigation message is sent here; First throws when the
        /// current main page holds no WebView.
        /// </summary>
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
            // GetMethods lists only public methods, and Single throws when no method, or more than
            // one, carries an Export attribute with this name.
            var info = target.GetType().GetMethods().Single(m => m.GetCustomAttributes(typeof(Java.Interop.ExportAttribute), false)
                .Cast<Java.Interop.ExportAttribute>().Any(e => e.Name == method));
            // The args must match the method's parameters; a void bridge method gives back null.
            return info.Invoke(target, args);
        }

        [Fact]
        public void OnCreateBuildsTheContainerStartsLoggingAndShowsTheMainPage()
        {
            Assert.IsType<MibeTroMainPage>(Tests.App.FormsFixture.Activity.Application.MainPage);
            // Finding at least one .log file under the home path's files/logs folder shows that
            // logging started with the activity.
            var logs = Path.Combine(Android.Content.Context.HomePath, "files", "logs");
            Assert.NotEmpty(Directory.GetFiles(logs, "*.log"));
        }

        [Fact]
        public void FrontOfficeWebViewCarriesTheThreeBridges()
        {
            var webView = FrontOffice();
            // The keys are sorted so the check does not depend on dictionary order, and it also
            // fails on any fourth bridge.
            Assert.Equal(new[] { "mibeTroNative", "nativeDefibrillator", "nativeDeviceInfo" }, webView.JavascriptInterfaces.Keys.OrderBy(k => k));
            Assert.IsType<CustomWebChromeClient>(webView.WebChromeClient);

            Assert.Equal(global::JalbeVio.Wrapper.App.Config.DeviceId, Call(webView, "nativeDeviceInfo", "getDeviceId"));
        }

        [Fact]
        public void WebLinksLoadInPlaceAndAnIntentStartsItsInstalledAppOrIsRefused()
        {
            // An intent URL that names a target package, which is what the two branches below
            // switch on.
            const string scan = "intent://scan/#Intent;scheme=zxing;package=com.google.zxing.client.android;end";
            var webView = FrontOffice();
            var toasts = new List<string>();
            var started = new List<Android.Content.Intent>();
            Android.Widget.Toast.Shown = toasts.Add;
            Android.App.Activity.Started = started.Add;
            try
            {
                // A web link loads inside the WebView itself, so its Url becomes the link.
                webView.LoadUrl("https://localhost/report");
                Assert.Equal("https://localhost/report", webView.Url);

                // With the package listed in JALBEVIO_APPS, loading the intent starts exactly one
                // activity for that package and shows no toast.
                Environment.SetEnvironmentVariable("JALBEVIO_APPS", "com.google.zxing.client.android");
                webView.LoadUrl(scan);
                Assert.Equal("com.google.zxing.client.android", Assert.Single(started).Package);
                Assert.Empty(toasts);

                // Once the variable is cleared, nothing new is started, a no-application toast
                // appears, and the WebView does not navigate to the intent URL.
                Environment.SetEnvironmentVariable("JALBEVIO_APPS", null);
                webView.LoadUrl(scan);
                Assert.Single(started);
                Assert.Contains(Resources.MobileResources.label_no_application_that_can_handle_the_request, toasts);
                Assert.NotEqual(scan, webView.Url);
            }
            finally
            {
                // Setting the hooks back to null and clearing the variable keeps this test's
                // recorders and package list out of later tests.
                Android.Widget.Toast.Shown = null;
                Android.App.Activity.Started = null;
                Environment.SetEnvironmentVariable("JALBEVIO_APPS", null);
            }
        }
    }
}
