/*
 * Reads a Belgian eID card through a paired Bluetooth serial reader, with the whole attempt
 * bounded by an eight-second timeout. A static socket is created once and reused across calls
 * while it stays connected. After any failure the socket is closed and reset, and a single retry
 * follows after one second, guarded by a static retry counter. Each read builds a reader instance
 * over the socket's streams, and the inherited ReadEid drives the APDU exchange through the write
 * and read overrides at the end of the class.
 */
using JalbeVio.Wrapper.eIDReader;
using JalbeVio.Wrapper.Helpers;
using Android.Bluetooth;
using Android.Content;
using Android.Widget;
using Java.Util;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using AbiResources = JalbeVio.Wrapper.Resources.MobileResources;

namespace JalbeVio.Wrapper.Droid
{
    public class BelgianEidBluetoothReader : BelgianEidReader
    {
        /// <summary>
        /// Shared by all calls. It is set to 1 before the one retry and reset to 0 in that retry's
        /// finally, so a failure inside the retry returns null instead of retrying again.
        /// </summary>
        private static int _retryCount = 0;
        /// <summary>
        /// Kept across calls so that a connected socket is reused. Any exception closes it and
        /// nulls it, so the next attempt creates a fresh one.
        /// </summary>
        private static BluetoothSocket _socket;

        private readonly Stream _inputStream;
        private readonly Stream _outputStream;

        public BelgianEidBluetoothReader(BluetoothSocket socket, ILogger logger)
            : base(logger)
        {
            _inputStream = socket.InputStream;
            _outputStream = socket.OutputStream;
        }

        public static async Task<BelgianEid> ReadBelgianEid(Context context, ILogger logger)
        {
            // The timeout covers the whole attempt, including the one-second delay and the retry.
            return await BasicReadBelgianEidAsync(context, logger).ExecuteWithTimeout(TimeSpan.FromSeconds(8));
        }

        private static async Task<BelgianEid> BasicReadBelgianEidAsync(Context context, ILogger logger)
        {
            BluetoothAdapter adapter = BluetoothAdapter.DefaultAdapter;
            // Discovery is cancelled before connecting because a running discovery slows down
            // RFCOMM connections.
            adapter?.CancelDiscovery();

            try
            {
                if (_socket == null)
                {
                    //Get the bluetooth adapter
                    logger.Info("MibeTro", "Getting the default bluetooth adapter");
                    if (adapter == null)
                        return null;

                    logger.Info("MibeTro", "Asserting that bluetooth is enabled, if not, do not proceed");
                    if (!adapter.IsEnabled)
                        return null;

                    //Get the Bluetooth device for the EID card      
                    var devices = adapter.BondedDevices;

                    if (devices.Count == 0)
                        return null;

                    var device = GetBondedDevice(devices);
                    if (device == null)
                    {
                        Toast.MakeText(context, AbiResources.label_no_bluetooth_reader, ToastLength.Short).Show();
                        return null;
                    }

                    logger.Info("MibeTro", "Creating a socket for the SPP UUID");
                    // This is the standard Serial Port Profile UUID. The insecure variant connects
                    // without requiring an authenticated link key.
                    _socket = device.CreateInsecureRfcommSocketToServiceRecord(UUID.FromString("00001101-0000-1000-8000-00805F9B34FB"));

                }

                logger.Info("MibeTro", "Attempting to read the Belgian EID card");
                if (_socket == null)
                {
                    logger.Info("MibeTro", "Socket not found.");
                    return null;
                }

                // A socket kept from an earlier call is used as it is, and only an unconnected
                // socket is connected here.
                if (!_socket.IsConnected)
                {
                    logger.Info("MibeTro", "Connecting to socket");
                    await _socket.ConnectAsync();
                    logger.Info("MibeTro", "Connected to socket");
                }


                return new BelgianEidBluetoothReader(_socket, logger).ReadEid();
            }
            catch (Exception ex)
            {
                logger.Error("MibeTro", ex.Message);
                logger.Error("MibeTro", ex.StackTrace);

                _socket?.Close();
                _socket = null;

                // For example, the first failure sets the counter to 1, waits one second and calls
                // again. If that call also throws, its catch sees 1 and returns null. The outer
                // finally then resets the counter to 0 for the next read.
                if (_retryCount > 0)
                    return null;
                else
                    _retryCount = 1;

                try
                {                  
                    await Task.Delay(1000);
                    return await BasicReadBelgianEidAsync(context, logger);
                }
                catch { return null; }
                finally
                {
                    _retryCount = 0;
                }
            }
        }

        /// <summary>
        /// Returns the first bonded device whose name starts with "FT" or contains "Bridavan", or
        /// null.
        /// </summary>
        private static BluetoothDevice GetBondedDevice(ICollection<BluetoothDevice> devices)
        {
            foreach (var device in devices)
                if ((device.Name?.StartsWith("FT") == true || device.Name?.Contains("Bridavan") == true) && device.BondState == Bond.Bonded)           
                    return device;
            

            return null;
        }

        protected override int ReadApduCommandResult(byte[] dataBlock)
        {
            // Returns the number of bytes the stream actually placed in dataBlock, which can be
            // fewer than its length.
            return _inputStream.Read(dataBlock, 0, dataBlock.Length);
        }

        protected override void WriteApduCommand(byte[] command)
        {
            _outputStream.Write(command, 0, command.Length);
        }
    }
}
