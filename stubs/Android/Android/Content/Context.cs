// Stand-in of Android.Content.Context: the app's folders live under $JALBEVIO_HOME (default ~/.jalbevio).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Content.PM;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string UsbService = "usb";

        private static readonly List<Tuple<BroadcastReceiver, IntentFilter>> Receivers = new List<Tuple<BroadcastReceiver, IntentFilter>>();

        /// <summary>
        /// The app's data folder, Android's files dir.
        /// </summary>
        public static string HomePath => Environment.GetEnvironmentVariable("JALBEVIO_HOME") is string home && home.Length > 0
            ? home
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".jalbevio");

        public virtual Context ApplicationContext => Android.App.Application.Context;

        public string PackageName => "be.jalbevio.wrapper";

        public PackageManager PackageManager => new PackageManager();

        public Java.IO.File CacheDir => Folder("cache");

        public Java.IO.File GetExternalFilesDir(string type) => Folder(Path.Combine("files", type ?? ""));

        private static Java.IO.File Folder(string name)
        {
            var path = Path.GetFullPath(Path.Combine(HomePath, name));
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        private static readonly Android.Hardware.Usb.UsbManager UsbManagerInstance = new Android.Hardware.Usb.UsbManager();

        /// <summary>
        /// Any name other than the USB service gives null in this stub, whereas Android returns a
        /// manager for each system service it knows.
        /// </summary>
        public virtual object GetSystemService(string name) => name == UsbService ? UsbManagerInstance : null;

        /// <summary>
        /// Every Context shares one process-wide receiver list, and this always returns null,
        /// whereas Android returns the last matching sticky broadcast when there is one.
        /// </summary>
        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (Receivers)
            {
                Receivers.Add(Tuple.Create(receiver, filter));
            }
            return null;
        }

        /// <summary>
        /// The flags are ignored in this stub.
        /// </summary>
        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter, ReceiverFlags flags) => RegisterReceiver(receiver, filter);

        public void SendBroadcast(Intent intent)
        {
            List<BroadcastReceiver> matching;
            lock (Receivers)
            {
                matching = Receivers.Where(r => r.Item2.Actions.Contains(intent.Action)).Select(r => r.Item1).ToList();
            }
            // Receivers match on action alone and run synchronously on the sender's thread,
            // whereas Android also matches data and categories and delivers later on the main
            // thread.
            matching.ForEach(r => r.OnReceive(this, intent));
        }

        public virtual void StartActivity(Intent intent)
        {
            Android.App.Activity.Started?.Invoke(intent);
        }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string action)
        {
            Actions.Add(action);
        }

        public List<string> Actions { get; } = new List<string>();
    }

    [Flags]
    public enum ReceiverFlags
    {
        NotExported = 4
    }

    public enum IntentUriType
    {
        None = 0,
        Scheme = 1
    }

    public class ComponentName : Java.Lang.Object
    {
    }

    /// <summary>
    /// An intent with its action, data URI, package, categories and extras; it resolves when its
    /// package is installed.
    /// </summary>
    public class Intent : Java.Lang.Object
    {
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";

        private readonly Dictionary<string, object> _extras = new Dictionary<string, object>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public string Action { get; set; }

        public string Data { get; set; }

        public string Package { get; set; }

        public List<string> Categories { get; } = new List<string>();

        public Intent Selector { get; set; }

        public static Intent ParseUri(string uri, IntentUriType flags)
        {
            var package = Regex.Match(uri, ";package=([^;]+)");
            // The flags are ignored and only the package is taken out of the text, whereas Android
            // parses every part of an intent URI.
            return new Intent { Data = uri, Package = package.Success ? package.Groups[1].Value : null };
        }

        public Intent SetPackage(string packageName)
        {
            Package = packageName;
            return this;
        }

        public Intent AddCategory(string category)
        {
            Categories.Add(category);
            return this;
        }

        /// <summary>
        /// The component is ignored in this stub.
        /// </summary>
        public Intent SetComponent(ComponentName component) => this;

        public ComponentName ResolveActivity(PackageManager packageManager) => packageManager.ResolveActivity(this);

        public Intent PutExtra(string name, bool value)
        {
            _extras[name] = value;
            return this;
        }

        public bool GetBooleanExtra(string name, bool defaultValue) => _extras.TryGetValue(name, out var value) ? (bool)value : defaultValue;
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }

    [System.Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024,
        UiMode = 512
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; set; }
    }

    /// <summary>
    /// Answers for the installed packages: the app, whose version name is android:versionName of
    /// the AndroidManifest.xml embedded in the activity's assembly, and the apps of JALBEVIO_APPS
    /// (package names, ';'-separated) that an intent naming their package starts.
    /// </summary>
    public class PackageManager : Java.Lang.Object
    {
        /// <summary>
        /// Only the package is checked, against the names in JALBEVIO_APPS, whereas Android also
        /// matches action, data and categories. An intent without a package never resolves.
        /// </summary>
        internal ComponentName ResolveActivity(Intent intent) =>
            (Environment.GetEnvironmentVariable("JALBEVIO_APPS") ?? "").Split(';').Contains(intent.Package) ? new ComponentName() : null;

        public PackageInfo GetPackageInfo(string packageName, int flags)
        {
            var assembly = Android.App.Application.ActivityAssembly;
            // The package name and flags are ignored in this stub.
            var name = assembly?.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("AndroidManifest.xml"));
            if (name == null)
            {
                throw new NameNotFoundException(packageName);
            }
            using (var stream = assembly.GetManifestResourceStream(name))
            {
                var manifest = System.Xml.Linq.XDocument.Load(stream).Root;
                return new PackageInfo { VersionName = (string)manifest.Attribute(System.Xml.Linq.XName.Get("versionName", "http://schemas.android.com/apk/res/android")) };
            }
        }

        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException(string name) : base(name)
            {
            }
        }
    }
}
