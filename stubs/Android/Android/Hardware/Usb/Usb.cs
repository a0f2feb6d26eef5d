// Stand-in of Android.Hardware.Usb: the USB host types. When a card is configured ($JALBEVIO_EID_CARD)
// one CCID card reader is attached; its bulk endpoints reach the card-reader stand-in. Permission
// requests are answered by the host's user, who grants them.
using System.Collections.Generic;
using Android.App;
using Stubs.Android.Devices;

namespace Android.Hardware.Usb
{
    public enum UsbClass
    {
        ClassCscid = 11
    }

    public enum UsbAddressing
    {
        Out = 0,
        XferBulk = 2,
        XferInt = 3,
        In = 128
    }

    public class UsbManager : Java.Lang.Object
    {
        private readonly HashSet<string> _permitted = new HashSet<string>();

        public IDictionary<string, UsbDevice> DeviceList
        {
            get
            {
                var reader = CcidCardReader.FromSetting();
                var devices = new Dictionary<string, UsbDevice>();
                if (reader != null)
                {
                    devices["/dev/bus/usb/001/002"] = new UsbDevice("/dev/bus/usb/001/002", reader);
                }
                return devices;
            }
        }

        public bool HasPermission(UsbDevice device) => _permitted.Contains(device.DeviceName);

        /// <summary>
        /// The stub grants permission at once without asking, whereas Android asks the user first.
        /// </summary>
        public void RequestPermission(UsbDevice device, PendingIntent pi)
        {
            _permitted.Add(device.DeviceName);
            pi.Send(intent => intent.PutExtra("permission", true));
        }

        public UsbDeviceConnection OpenDevice(UsbDevice device) => HasPermission(device) ? new UsbDeviceConnection(device) : null;
    }

    public class UsbDevice : Java.Lang.Object
    {
        private readonly UsbInterface _interface;

        public UsbDevice(string deviceName, CcidCardReader reader)
        {
            DeviceName = deviceName;
            Link = new CcidLink(reader);
            _interface = new UsbInterface();
        }

        internal CcidLink Link { get; }

        public string DeviceName { get; }

        public int InterfaceCount => 1;

        /// <summary>
        /// The index is ignored, so every index gives the one interface.
        /// </summary>
        public UsbInterface GetInterface(int index) => _interface;
    }

    public class UsbInterface : Java.Lang.Object
    {
        private readonly UsbEndpoint[] _endpoints =
        {
            new UsbEndpoint(UsbAddressing.XferBulk, UsbAddressing.Out, 2),
            new UsbEndpoint(UsbAddressing.XferBulk, UsbAddressing.In, 2),
            new UsbEndpoint(UsbAddressing.XferInt, UsbAddressing.In, 3)
        };

        public UsbClass InterfaceClass => UsbClass.ClassCscid;

        public int EndpointCount => _endpoints.Length;

        public UsbEndpoint GetEndpoint(int index) => _endpoints[index];
    }

    public class UsbEndpoint : Java.Lang.Object
    {
        public UsbEndpoint(UsbAddressing type, UsbAddressing direction, int attributes)
        {
            Type = type;
            Direction = direction;
            Attributes = attributes;
        }

        public UsbAddressing Type { get; }

        public UsbAddressing Direction { get; }

        public int Attributes { get; }
    }

    public class UsbDeviceConnection : Java.Lang.Object
    {
        private readonly UsbDevice _device;
        private bool _open = true;

        public UsbDeviceConnection(UsbDevice device)
        {
            _device = device;
        }

        public bool ClaimInterface(UsbInterface intf, bool force) => _open;

        public bool ReleaseInterface(UsbInterface intf) => _open;

        public void Close() => _open = false;

        /// <summary>
        /// Bytes moved, or -1 when the connection is closed.
        /// </summary>
        public int BulkTransfer(UsbEndpoint endpoint, byte[] buffer, int length, int timeout)
        {
            if (!_open || endpoint == null)
            {
                return -1;
            }
            if (endpoint.Direction == UsbAddressing.Out)
            {
                _device.Link.Write(buffer, 0, length);
                return length;
            }
            return _device.Link.Read(buffer, 0, length);
        }
    }
}
