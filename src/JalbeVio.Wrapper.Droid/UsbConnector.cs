/*
 * Holds one USB helper per app, built by Initialize from the main activity; Instance stays null
 * until that call. It lists attached devices and opens one. When the app lacks permission, it
 * first asks the user through a UsbReceiver, which the constructor creates and registers.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.Content;
using Android.Hardware.Usb;

namespace JalbeVio.Wrapper.Droid
{
    public class UsbConnector
    {
        public static UsbConnector Instance { get; private set; }

        private MainActivity Activity { get; }
        private UsbManager Manager { get; }
        private UsbReceiver Receiver { get; }

        private UsbConnector(MainActivity activity)
        {
            Activity = activity;
            Manager = (UsbManager)Activity.ApplicationContext.GetSystemService(Context.UsbService);
            Receiver = new UsbReceiver(activity);
        }

        public async Task<UsbDeviceConnection> SetupConnectionWithUsbDeviceAsync(
            UsbDevice device)
        {
            // wait for permission to open bulk transmittor
            if (!Manager.HasPermission(device)
                && !await Receiver.RequestPermissionAsync(device))
            {
                return null;
            }

            // request bulk transmitter
            return Manager.OpenDevice(device);
        }

        public static void Initialize(MainActivity activity)
        {
            Instance = new UsbConnector(activity);
        }

        public List<UsbDevice> GetUsbDevices()
        {
            var devices = new List<UsbDevice>();

            // A missing manager or device list gives an empty list, not null.
            devices.AddRange(
                Manager?.DeviceList?.Values ?? new List<UsbDevice>());

            return devices;
        }
    }
}
