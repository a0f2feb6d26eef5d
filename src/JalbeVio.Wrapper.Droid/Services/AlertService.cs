/*
 * Shows an alert as a long Android toast on the current activity's UI thread, then shows it again
 * after two seconds; nothing happens when no activity or application context is available.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using JalbeVio.Wrapper.Services;
using Android.Widget;
using Plugin.CurrentActivity;
using Android.Content;

namespace JalbeVio.Wrapper.Droid.Services
{
    public class AlertService : IAlertService
    {
        public void Alert(string title, string message)
        {
            if (CrossCurrentActivity.Current.Activity is null)
            {
                return;
            }

            var context = CrossCurrentActivity.Current.Activity
                ?.ApplicationContext;
            if (context == null)
            {
                return;
            }

            // The toast is created and first shown here on the UI thread; the repeat is shown from
            // a pool thread after the delay.
            CrossCurrentActivity.Current.Activity.RunOnUiThread(() =>
            {
                var toast = Toast.MakeText(context,message, ToastLength.Long)!;

                toast.Show();

                Task.Run(async () =>
                {
                    await Task.Delay(TimeSpan.FromSeconds(2));
                    toast.Show();
                });
            });
        }
    }
}
