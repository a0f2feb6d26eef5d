/*
 * Declares permission groups for Xamarin.Essentials: each class lists Android manifest permissions
 * with a flag, and the base class checks or requests those flagged true at run time.
 * AllPermissions holds fifteen entries, BluetoothPermissions seven of them, and the location and
 * camera groups one each.
 */
using System.Collections.Generic;

using Xamarin.Essentials;

namespace JalbeVio.Wrapper.Droid.MyPermissions
{
    public class AllPermissions : Xamarin.Essentials.Permissions.BasePlatformPermission
    {

        /// <summary>
        /// An expression-bodied getter, so every read builds a new list and array; fourteen of the
        /// fifteen entries are flagged for run time.
        /// </summary>
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions =>
            new List<(string androidPermission, bool isRuntime)>
            {
                (Android.Manifest.Permission.AccessCoarseLocation, true),
                (Android.Manifest.Permission.AccessFineLocation, true),
                (Android.Manifest.Permission.Bluetooth, true),
                (Android.Manifest.Permission.BluetoothAdmin, true),
                (Android.Manifest.Permission.BluetoothAdvertise, true),
                (Android.Manifest.Permission.BluetoothConnect, true),
                // Granted to system apps only: not asked at run time, as with any install-time permission.
                (Android.Manifest.Permission.BluetoothPrivileged, false),
                (Android.Manifest.Permission.BluetoothScan, true),
                (Android.Manifest.Permission.Camera, true),
                (Android.Manifest.Permission.AccessNetworkState, true),
                (Android.Manifest.Permission.Internet, true),
                (Android.Manifest.Permission.AccessWifiState, true),
                (Android.Manifest.Permission.ReadExternalStorage, true),
                (Android.Manifest.Permission.WriteExternalStorage, true),
                (Android.Manifest.Permission.WakeLock, true),
            }.ToArray();
    }

    public class BluetoothPermissions : Xamarin.Essentials.Permissions.BasePlatformPermission
    {

        /// <summary>
        /// The same Bluetooth entries as AllPermissions, with fine location but not coarse
        /// location, and the privileged one again flagged false.
        /// </summary>
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions =>
            new List<(string androidPermission, bool isRuntime)>
            {
                (Android.Manifest.Permission.AccessFineLocation, true),
                (Android.Manifest.Permission.Bluetooth, true),
                (Android.Manifest.Permission.BluetoothAdmin, true),
                (Android.Manifest.Permission.BluetoothAdvertise, true),
                (Android.Manifest.Permission.BluetoothConnect, true),
                (Android.Manifest.Permission.BluetoothPrivileged, false),
                (Android.Manifest.Permission.BluetoothScan, true),
            }.ToArray();
    }

    public class LocationPermissions : Xamarin.Essentials.Permissions.BasePlatformPermission
    {

        /// <summary>
        /// Fine location alone, the finer of the two location entries in AllPermissions.
        /// </summary>
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions =>
            new List<(string androidPermission, bool isRuntime)>
            {
                (Android.Manifest.Permission.AccessFineLocation, true),
            }.ToArray();
    }

    public class CameraPermissions : Xamarin.Essentials.Permissions.BasePlatformPermission
    {

        /// <summary>
        /// Camera alone, one of the fifteen entries in AllPermissions.
        /// </summary>
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions =>
            new List<(string androidPermission, bool isRuntime)>
            {
                (Android.Manifest.Permission.Camera, true),
            }.ToArray();
    }
}
