/*
 * Turns Android's USB permission dialog into a task: RequestPermissionAsync sends a pending
 * broadcast with the app's action, and OnReceive completes the waiting task with the user's
 * answer. The constructor registers the receiver on the activity, so it listens from creation.
 */
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Hardware.Usb;
using Android.OS;

namespace JalbeVio.Wrapper.Droid
{
    public class UsbReceiver : BroadcastReceiver
    {
        public MainActivity Activity { get; }
        public UsbManager Manager { get; set; }

        /// <summary>
        /// Must match in both the filter and the outgoing intent, or the answer is never delivered
        /// here.
        /// </summary>
        private const string ActionUsbPermission =
            "com.android.example.USB_PERMISSION";

        public UsbReceiver(MainActivity activity)
        {
            Activity = activity;
            Manager = (UsbManager)Activity.ApplicationContext.GetSystemService(Context.UsbService);

            var filter = new IntentFilter(ActionUsbPermission);

            if (Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
            {
                // Not exported: only the app's own permission intent reaches it.
                activity.RegisterReceiver(this, filter, ReceiverFlags.NotExported);
            }
            else
            {
                activity.RegisterReceiver(this, filter);
            }
        }

        /// <summary>
        /// Static and replaced by each request, so an answer completes only the most recent
        /// request's task.
        /// </summary>
        static TaskCompletionSource<bool> DeferredPermissionGranted { get; set; }

        public Task<bool> RequestPermissionAsync(UsbDevice device)
        {
            DeferredPermissionGranted = new();

            // Mutable, so the system can add the "permission" answer; explicit, as Android asks of
            // a mutable intent.
            var intent = new Intent(ActionUsbPermission).SetPackage(Activity.PackageName);
            var permissionIntent = PendingIntent.GetBroadcast(
                Activity, 0, intent, PendingIntentFlags.Mutable);

            Manager.RequestPermission(device, permissionIntent);

            return DeferredPermissionGranted.Task;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            // only handle permission intent
            if (!intent.Action.Equals(ActionUsbPermission))
            {
                return;
            }

            // A missing extra counts as denied; a broadcast before any request is ignored by the
            // null check.
            DeferredPermissionGranted?.SetResult(
                intent.GetBooleanExtra("permission", false));
        }
    }
}
