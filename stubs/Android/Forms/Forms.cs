// Stand-in of Xamarin.Forms.Platform.Android's Forms.Init: sets Device.PlatformServices to a platform of this machine and registers what Application needs.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static Context Context { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            if (IsInitialized)
                return;

            // Always Tablet here; Xamarin.Forms picks the idiom from the device's screen.
            Device.SetIdiom(TargetIdiom.Tablet);
            Device.PlatformServices = new HostPlatformServices();
            Device.Info = new HostDeviceInfo();
            DependencyService.Register<ISystemResourcesProvider, HostSystemResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            IsInitialized = true;
        }
    }

    /// <summary>
    /// The Android platform as seen by Forms on this machine. Main-thread work runs inline on the
    /// calling thread until the host pumps a main loop.
    /// </summary>
    public class HostPlatformServices : IPlatformServices
    {
        private static readonly HttpClient HttpClient = new HttpClient();

        /// <summary>
        /// Always false, so no call is posted to the main thread; Xamarin.Forms compares the
        /// current looper with the main one.
        /// </summary>
        public bool IsInvokeRequired => false;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Fixed to Light; Xamarin.Forms reads the device's night mode.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => (global::Android.App.Activity.UiThread ?? (a => a()))(action);

        public Ticker CreateTicker() => new HostTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
            }
        }

        string IPlatformServices.GetMD5Hash(string input) => GetHash(input);

        /// <summary>
        /// Android's text sizes in sp.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Title: return 24;
                default: return 14;
            }
        }

        /// <summary>
        /// Always Default; Xamarin.Forms looks the name up among Android's colors.
        /// </summary>
        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            var response = await HttpClient.GetAsync(uri, cancellationToken);
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStreamAsync();
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("Isolated storage is not used by the app.");

        public void OpenUriAction(Uri uri) => Xamarin.Essentials.Launcher.OpenAsync(uri);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            // Ticks run on thread-pool threads; Xamarin.Forms calls the callback on the main
            // thread.
            timer = new Timer(_ =>
            {
                if (!callback())
                    timer.Dispose();
            }, null, interval, interval);
        }

        public void QuitApplication()
        {
        }

        /// <summary>
        /// No native views: a view asks for nothing beyond its requested size.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            var width = view.WidthRequest >= 0 ? view.WidthRequest : 0;
            var height = view.HeightRequest >= 0 ? view.HeightRequest : 0;
            return new SizeRequest(new Size(width, height));
        }
    }

    /// <summary>
    /// Drives Forms animations with a 60 Hz timer.
    /// </summary>
    public class HostTicker : Ticker
    {
        private Timer _timer;

        protected override void EnableTimer()
        {
            _timer = new Timer(_ => SendSignals(), null, 0, 16);
        }

        protected override void DisableTimer()
        {
            _timer?.Dispose();
            _timer = null;
        }
    }

    /// <summary>
    /// A 1280x800 tablet at density 1, held in landscape.
    /// </summary>
    public class HostDeviceInfo : DeviceInfo
    {
        public HostDeviceInfo() => CurrentOrientation = DeviceOrientation.Landscape;

        public override Size PixelScreenSize => new Size(1280, 800);
        public override Size ScaledScreenSize => new Size(1280, 800);
        public override double ScalingFactor => 1;
    }

    public class HostSystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
