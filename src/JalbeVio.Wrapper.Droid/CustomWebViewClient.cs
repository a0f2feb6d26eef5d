/*
 * Routes the links a WebView tries to open. http and https pages load in place. intent: links are
 * parsed into Android intents and handed to another app. When no app can take an intent: link, the
 * client logs an Analytics event, shows a long toast and steps back in history. Both
 * ShouldOverrideUrlLoading overloads feed the same private check, and the context given to the
 * constructor is used only for the toast.
 */
using System;
using System.Threading.Tasks;

using Android.Content;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using JalbeVio.Wrapper.Events;
using JalbeVio.Wrapper.Resources;

using Microsoft.AppCenter.Analytics;

using Plugin.CurrentActivity;

using Xamarin.Essentials;

namespace JalbeVio.Wrapper.Droid
{
    public class CustomWebViewClient : WebViewClient
    {
        Context applicationContext;

        public CustomWebViewClient(Context applicationContext)
        {
            this.applicationContext = applicationContext;
        }

        public override bool ShouldOverrideUrlLoading(
            WebView view, 
            IWebResourceRequest request)
        {
            return ShouldOverrideUrl(view, request.Url.ToString());
        }

        /// <summary>
        /// Older Android versions call this string overload instead of the request-based one, so
        /// both must reach the same check.
        /// </summary>
        [Obsolete("deprecated")]
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            return ShouldOverrideUrl(view, url);
        }

        private bool ShouldOverrideUrl(WebView view, string url)
        {
            if (URLUtil.IsNetworkUrl(url))
            {
                return false;
            }

            // Reached for every non-network URL, including those that end up returning false
            // below.
            view.StopLoading();

            if (url.StartsWith("intent:"))
            {
                var intent = Intent.ParseUri(url, IntentUriType.Scheme);

                intent.AddCategory(Intent.CategoryBrowsable);
                // With component and selector cleared, the target is found by intent resolution,
                // and the browsable category limits it to activities that accept links from a
                // browser.
                intent.SetComponent(null);
                intent.Selector = null;

                var packageManager =
                    CrossCurrentActivity.Current.Activity?.PackageManager;

                if (packageManager is null || intent.ResolveActivity(packageManager) is null)
                {
                    Log.Warn($"Ambulance Reports", $"No activity found for intent {url}");

                    // The event name drops the suffix, so it is logged as
                    // NoApplicationFoundForIntent.
                    Analytics.TrackEvent(nameof(NoApplicationFoundForIntentEvent).Replace("Event", string.Empty), new NoApplicationFoundForIntentEvent(url, App.Config.DeviceId));

                    CrossCurrentActivity.Current.Activity?.RunOnUiThread(() =>
                    {
                        // The toast is shown once now and again two seconds later from a pool
                        // thread.
                        var toast = Toast.MakeText(
                            applicationContext,
                            MobileResources.label_no_application_that_can_handle_the_request, ToastLength.Long)!;

                        toast.Show();

                        Task.Run(async () =>
                        {
                            await Task.Delay(TimeSpan.FromSeconds(2));
                            toast.Show();
                        });
                    });

                    if (view.CanGoBack())
                    {
                        view.GoBack();
                    }

                    // Taken over: the WebView must not load the intent link itself.
                    return true;
                }
                
                view.Context.StartActivity(intent);
                return true;
            }

            // Any other non-network scheme is left to the WebView.
            return false;
        }
    }
}
