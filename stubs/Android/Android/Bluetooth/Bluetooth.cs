// Stand-in of Android.Bluetooth: the adapter of this machine. The eID card reader stand-in, when a card
// is configured ($JALBEVIO_EID_CARD), is a bonded "FT" device whose RFCOMM socket streams reach it, and an
// "FT" Bluetooth LE reader that a scan finds (the vendor's SDK stand-in connects to it by its address).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Stubs.Android.Devices;

namespace Android.Bluetooth
{
    public enum Bond
    {
        None = 10,
        Bonding = 11,
        Bonded = 12
    }

    public enum DeviceClass
    {
        PeripheralNonKeyboardNonPointing = 1280,
        Unknown = 7936
    }

    public class BluetoothClass : Java.Lang.Object
    {
        public DeviceClass DeviceClass { get; set; } = DeviceClass.Unknown;
    }

    public class BluetoothAdapter : Java.Lang.Object
    {
        public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter();

        public bool IsEnabled { get; private set; } = true;

        public LE.BluetoothLeScanner BluetoothLeScanner { get; } = new LE.BluetoothLeScanner();

        public ICollection<BluetoothDevice> BondedDevices
        {
            get
            {
                var reader = CcidCardReader.FromSetting();
                return reader == null
                    ? new List<BluetoothDevice>()
                    : new List<BluetoothDevice> { new BluetoothDevice("FT-CCID", "00:00:00:00:00:01", reader) };
            }
        }

        /// <summary>
        /// The LE card reader in range when a card reader is set.
        /// </summary>
        internal static BluetoothDevice LeReader()
        {
            var reader = CcidCardReader.FromSetting();
            return reader == null ? null : new BluetoothDevice("FT-BLE-CCID", "00:00:00:00:00:02", reader) { BluetoothClass = { DeviceClass = DeviceClass.PeripheralNonKeyboardNonPointing } };
        }

        /// <summary>
        /// Any string is accepted as an address in this stub, unlike Android, which throws for an
        /// invalid one.
        /// </summary>
        public BluetoothDevice GetRemoteDevice(string address) =>
            BondedDevices.Concat(new[] { LeReader() }).FirstOrDefault(d => d?.Address == address) ?? new BluetoothDevice(null, address, null);

        public bool Enable() => IsEnabled = true;

        public bool CancelDiscovery() => true;
    }

    public class BluetoothDevice : Java.Lang.Object
    {
        private readonly CcidCardReader _reader;

        public BluetoothDevice(string name, string address, CcidCardReader reader)
        {
            Name = name;
            Address = address;
            _reader = reader;
        }

        public string Name { get; }

        public string Address { get; }

        /// <summary>
        /// Every device reports Bonded here, unlike Android, where the state follows the actual
        /// pairing.
        /// </summary>
        public Bond BondState => Bond.Bonded;

        public BluetoothClass BluetoothClass { get; } = new BluetoothClass();

        internal CcidCardReader Reader => _reader;

        public BluetoothSocket CreateInsecureRfcommSocketToServiceRecord(Java.Util.UUID uuid) => new BluetoothSocket(new CcidLink(_reader));
    }

    public class BluetoothSocket : Java.Lang.Object
    {
        private readonly CcidLink _link;

        public BluetoothSocket(CcidLink link)
        {
            _link = link;
            InputStream = new LinkStream(link);
            OutputStream = InputStream;
        }

        public Stream InputStream { get; }

        public Stream OutputStream { get; }

        public bool IsConnected { get; private set; }

        /// <summary>
        /// Only sets IsConnected in this stub; Android opens the RFCOMM connection and fails when
        /// it cannot.
        /// </summary>
        public Task ConnectAsync()
        {
            IsConnected = true;
            return Task.CompletedTask;
        }

        public void Close() => IsConnected = false;

        private class LinkStream : Stream
        {
            private readonly CcidLink _link;

            public LinkStream(CcidLink link)
            {
                _link = link;
            }

            public override bool CanRead => true;
            public override bool CanSeek => false;
            public override bool CanWrite => true;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

            public override int Read(byte[] buffer, int offset, int count) => _link.Read(buffer, offset, count);

            public override void Write(byte[] buffer, int offset, int count) => _link.Write(buffer, offset, count);

            public override void Flush()
            {
            }

            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

            public override void SetLength(long value) => throw new NotSupportedException();
        }
    }
}

namespace Android.Bluetooth.LE
{
    public enum ScanMode
    {
        LowLatency = 2
    }

    public enum ScanCallbackType
    {
        AllMatches = 1
    }

    public class ScanFilter : Java.Lang.Object
    {
    }

    public class ScanSettings : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            /// <summary>
            /// The scan mode is ignored in this stub, unlike Android, which applies it to the scan.
            /// </summary>
            public Builder SetScanMode(ScanMode scanMode) => this;

            public ScanSettings Build() => new ScanSettings();
        }
    }

    public class ScanResult : Java.Lang.Object
    {
        public BluetoothDevice Device { get; set; }
    }

    public abstract class ScanCallback : Java.Lang.Object
    {
        public virtual void OnScanResult(ScanCallbackType callbackType, ScanResult result)
        {
        }
    }

    /// <summary>
    /// The LE card reader, when a card reader is set, is the one device a scan reports (on another thread, as Android does).
    /// </summary>
    public class BluetoothLeScanner : Java.Lang.Object
    {
        /// <summary>
        /// Filters and settings are ignored in this stub, unlike Android, which reports only
        /// devices that pass the filters.
        /// </summary>
        public void StartScan(IList<ScanFilter> filters, ScanSettings settings, ScanCallback callback)
        {
            var device = BluetoothAdapter.LeReader();
            if (device != null)
                Task.Run(() => callback.OnScanResult(ScanCallbackType.AllMatches, new ScanResult { Device = device }));
        }

        public void StopScan(ScanCallback callback)
        {
        }
    }
}
