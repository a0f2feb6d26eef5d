// Stand-in of Xamarin.Essentials as the app uses it: DeviceInfo of this machine, Launcher, MediaPicker (photo from $JALBEVIO_CAMERA_PHOTO), MainThread.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Settings;

namespace Xamarin.Essentials
{
    public enum DeviceType
    {
        Unknown,
        Physical,
        Virtual
    }

    public readonly struct DevicePlatform
    {
        private readonly string _name;

        private DevicePlatform(string name)
        {
            _name = name;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");
        public static DevicePlatform Unknown { get; } = new DevicePlatform("Unknown");

        public override string ToString() => _name ?? "";
    }

    public readonly struct DeviceIdiom
    {
        private readonly string _name;

        private DeviceIdiom(string name)
        {
            _name = name;
        }

        public static DeviceIdiom Tablet { get; } = new DeviceIdiom("Tablet");

        public override string ToString() => _name ?? "";
    }

    /// <summary>
    /// Describes this machine, seen as the tablet the app runs on.
    /// </summary>
    public static class DeviceInfo
    {
        public static string Manufacturer => ReadDmi("sys_vendor");
        public static string Model => ReadDmi("product_name");
        public static string Name => Environment.MachineName;
        public static DevicePlatform Platform => DevicePlatform.Android;
        /// <summary>
        /// This is the OS version of the machine running the process, not the Android release that
        /// Xamarin.Essentials reports.
        /// </summary>
        public static Version Version => Environment.OSVersion.Version;
        public static DeviceIdiom Idiom => DeviceIdiom.Tablet;
        /// <summary>
        /// Idiom and DeviceType are fixed values here, while Xamarin.Essentials detects the idiom
        /// and reports Virtual on an emulator.
        /// </summary>
        public static DeviceType DeviceType => DeviceType.Physical;

        private static string ReadDmi(string name)
        {
            var path = Path.Combine("/sys/class/dmi/id", name);
            try
            {
                return File.Exists(path) ? File.ReadAllText(path).Trim() : "unknown";
            }
            catch (IOException)
            {
                return "unknown";
            }
            catch (UnauthorizedAccessException)
            {
                return "unknown";
            }
        }
    }

    /// <summary>
    /// Hands a URI to the host (stubs/Host shows it); nothing opens it on this machine.
    /// </summary>
    public static class Launcher
    {
        public static event Action<Uri> Opened;

        public static Task OpenAsync(string uri) => OpenAsync(new Uri(uri));

        public static Task OpenAsync(Uri uri)
        {
            Opened?.Invoke(uri);
            return Task.CompletedTask;
        }
    }

    public class MediaPickerOptions
    {
        public string Title { get; set; }
    }

    public class FileResult
    {
        public FileResult(string fullPath)
        {
            FullPath = fullPath;
            FileName = Path.GetFileName(fullPath);
        }

        public string FullPath { get; }
        public string FileName { get; }
    }

    /// <summary>
    /// The camera "takes" the JPEG named by JALBEVIO_CAMERA_PHOTO: a copy goes to the app's cache
    /// folder, as a captured photo would. Unset or missing: the user cancels (null).
    /// </summary>
    public static class MediaPicker
    {
        public static Task<FileResult> CapturePhotoAsync(MediaPickerOptions options = null)
        {
            var source = Environment.GetEnvironmentVariable("JALBEVIO_CAMERA_PHOTO");
            if (string.IsNullOrEmpty(source) || !File.Exists(source))
                return Task.FromResult<FileResult>(null);

            var cache = Path.Combine(CrossSettings.AppDataFolder, "cache");
            Directory.CreateDirectory(cache);
            // The options' Title names the copied file here, while Xamarin.Essentials shows it as
            // the picker's title.
            var target = Path.Combine(cache, Guid.NewGuid().ToString("N") + "_" + (options?.Title ?? "capture.jpg"));
            File.Copy(source, target);
            return Task.FromResult(new FileResult(target));
        }
    }

    /// <summary>
    /// Hands work to Forms' main thread (Device.BeginInvokeOnMainThread).
    /// </summary>
    public static class MainThread
    {
        /// <summary>
        /// This always queues through Forms. Xamarin.Essentials runs the action at once when called
        /// on the main thread.
        /// </summary>
        public static void BeginInvokeOnMainThread(Action action) => Xamarin.Forms.Device.BeginInvokeOnMainThread(action);

        public static Task InvokeOnMainThreadAsync(Action action)
        {
            var tcs = new TaskCompletionSource<bool>();
            BeginInvokeOnMainThread(() =>
            {
                try
                {
                    action();
                    tcs.SetResult(true);
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                }
            });
            return tcs.Task;
        }

        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask)
        {
            var tcs = new TaskCompletionSource<bool>();
            BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await funcTask();
                    tcs.SetResult(true);
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                }
            });
            return tcs.Task;
        }
    }
}
