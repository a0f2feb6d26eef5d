// Stand-in of Android.App: the host (stubs/Host) calls the activity's lifecycle as Android does.
using System;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    public class Activity : Context
    {
        /// <summary>
        /// Raised when an activity of another app is started; the host shows it.
        /// </summary>
        public static Action<Intent> Started;

        /// <summary>
        /// Work posted to the UI thread; the host runs it on its main loop. Unset: runs at once.
        /// </summary>
        public static Action<Action> UiThread;

        public Activity()
        {
            Application.Current = this;
        }

        public Android.Views.Window Window { get; } = new Android.Views.Window();

        public void RunOnUiThread(Action action)
        {
            if (UiThread != null)
            {
                UiThread(action);
            }
            else
            {
                action();
            }
        }

        public virtual void SetTheme(int resId)
        {
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        public void PerformResume() => OnResume();

        public void PerformPause() => OnPause();
    }

    /// <summary>
    /// The application object: its context is the running activity's.
    /// </summary>
    public class Application
    {
        internal static Activity Current;

        public static Context Context => Current ?? (Context)new Activity();

        internal static Assembly ActivityAssembly => Current?.GetType().Assembly;
    }

    public class PendingIntent : Java.Lang.Object
    {
        public Context Context { get; private set; }

        public Intent Intent { get; private set; }

        private PendingIntentFlags Flags { get; set; }

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) =>
            new PendingIntent { Context = context, Intent = intent, Flags = flags };

        /// <summary>
        /// Sends the intent as a broadcast with the extras the sender adds; an immutable one goes as it
        /// was made, without them.
        /// </summary>
        public void Send(Action<Intent> fill)
        {
            if (!Flags.HasFlag(PendingIntentFlags.Immutable))
                fill(Intent);
            Context.SendBroadcast(Intent);
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        Mutable = 33554432,
        Immutable = 67108864
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public LaunchMode LaunchMode { get; set; }
    }
}
