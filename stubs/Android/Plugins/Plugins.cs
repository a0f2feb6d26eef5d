// Stand-ins of the Android members of the app's plugins: Plugin.CurrentActivity, Plugin.Permissions,
// Xamarin.Essentials' Platform and Permissions, Rg.Plugins.Popup's Init. Runtime permissions are
// the host user's grants: a requested permission is granted.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.OS;

namespace Plugin.CurrentActivity
{
    public class CrossCurrentActivity
    {
        public static CrossCurrentActivity Current { get; } = new CrossCurrentActivity();

        public Activity Activity { get; private set; }

        public void Init(Activity activity, Bundle bundle) => Activity = activity;
    }
}

namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Location = 3
    }

    public enum PermissionStatus
    {
        Denied,
        Disabled,
        Granted,
        Restricted,
        Unknown
    }
}

namespace Plugin.Permissions
{
    using Plugin.Permissions.Abstractions;

    public class PermissionsImplementation
    {
        private readonly HashSet<Permission> _granted = new HashSet<Permission>();

        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        /// <summary>
        /// Denied until requested here, even for a permission Android already holds, unlike the
        /// plugin, which asks Android for the current grant.
        /// </summary>
        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission) =>
            Task.FromResult(_granted.Contains(permission) ? PermissionStatus.Granted : PermissionStatus.Denied);

        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            // Every requested permission is granted at once with no prompt, unlike the plugin,
            // which asks the user through Android's permission dialog.
            _granted.UnionWith(permissions);
            return Task.FromResult(permissions.ToDictionary(p => p, p => PermissionStatus.Granted));
        }

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
        }
    }

    public static class CrossPermissions
    {
        public static PermissionsImplementation Current => PermissionsImplementation.Current;
    }
}

namespace Xamarin.Essentials
{
    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Disabled,
        Granted,
        Restricted
    }

    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }

        public static void Init(Activity activity, Bundle bundle) => CurrentActivity = activity;
    }

    public static class Permissions
    {
        private static readonly HashSet<string> Granted = new HashSet<string>();

        public abstract class BasePlatformPermission
        {
            public virtual (string androidPermission, bool isRuntime)[] RequiredPermissions => new (string, bool)[0];

            public Task<PermissionStatus> CheckStatusAsync()
            {
                lock (Granted)
                {
                    return Task.FromResult(RequiredPermissions.All(p => Granted.Contains(p.androidPermission)) ? PermissionStatus.Granted : PermissionStatus.Denied);
                }
            }

            public Task<PermissionStatus> RequestAsync()
            {
                lock (Granted)
                {
                    Granted.UnionWith(RequiredPermissions.Select(p => p.androidPermission));
                }
                // Always Granted, with no dialog, unlike Xamarin.Essentials, which returns the
                // user's answer.
                return Task.FromResult(PermissionStatus.Granted);
            }
        }
    }
}

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        public static void Init(Android.Content.Context context)
        {
        }
    }
}
