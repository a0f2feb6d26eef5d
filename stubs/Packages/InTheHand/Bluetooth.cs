// Stand-in of InTheHand.Net (32feet.NET): paired devices come from JALBEVIO_BLUETOOTH (`name=host:port;...`); a connection is a TCP stream to that address.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

namespace InTheHand.Net
{
    /// <summary>
    /// A paired device's address: here the host and port its stand-in listens on.
    /// </summary>
    public sealed class BluetoothAddress
    {
        internal BluetoothAddress(string host, int port)
        {
            Host = host;
            Port = port;
        }

        internal string Host { get; }
        internal int Port { get; }

        public override string ToString()
        {
            return $"{Host}:{Port}";
        }
    }
}

namespace InTheHand.Net.Bluetooth
{
    /// <summary>
    /// The host always has a radio; whether a device is reachable shows when connecting.
    /// </summary>
    public sealed class BluetoothRadio
    {
        private BluetoothRadio()
        {
        }

        public static BluetoothRadio Default { get; } = new BluetoothRadio();
    }
}

namespace InTheHand.Net.Sockets
{
    public sealed class BluetoothDeviceInfo
    {
        internal BluetoothDeviceInfo(string deviceName, BluetoothAddress deviceAddress)
        {
            DeviceName = deviceName;
            DeviceAddress = deviceAddress;
        }

        public string DeviceName { get; }
        public BluetoothAddress DeviceAddress { get; }
    }

    public class BluetoothClient : IDisposable
    {
        public const string SettingName = "JALBEVIO_BLUETOOTH";

        private TcpClient _tcpClient;

        /// <summary>
        /// Read from the setting on each call: entries `name=host:port` separated by ';'.
        /// </summary>
        public IEnumerable<BluetoothDeviceInfo> PairedDevices
        {
            get
            {
                var setting = Environment.GetEnvironmentVariable(SettingName) ?? string.Empty;
                return setting.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(entry =>
                    {
                        var nameAndAddress = entry.Split(new[] { '=' }, 2);
                        var separator = nameAndAddress[1].LastIndexOf(':');
                        var address = new BluetoothAddress(nameAndAddress[1].Substring(0, separator).Trim(), int.Parse(nameAndAddress[1].Substring(separator + 1)));
                        return new BluetoothDeviceInfo(nameAndAddress[0], address);
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// The service id is not checked: the address names one service.
        /// </summary>
        public void Connect(BluetoothAddress address, Guid service)
        {
            var client = new TcpClient();
            try
            {
                client.Connect(address.Host, address.Port);
            }
            catch
            {
                client.Dispose();
                throw;
            }

            _tcpClient = client;
        }

        public NetworkStream GetStream()
        {
            if (_tcpClient == null)
            {
                throw new InvalidOperationException("The client is not connected.");
            }

            return _tcpClient.GetStream();
        }

        /// <summary>
        /// Closes the connection and with it the stream handed out.
        /// </summary>
        public void Dispose()
        {
            _tcpClient?.Dispose();
            _tcpClient = null;
        }
    }
}
