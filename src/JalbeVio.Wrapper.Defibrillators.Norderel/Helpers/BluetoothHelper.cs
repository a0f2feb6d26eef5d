/*
 * Opens a Bluetooth stream to a paired device whose name starts with a given prefix. TryGetStream
 * first checks for a radio, then GetPairedDevice creates a fresh client and finds the device, then
 * Connect opens the requested service UUID, and GetStream returns the client's network stream. One
 * client field is shared by all these steps. When no device is found or the connection fails, the
 * client is disposed and cleared through DisposeBluetoothClient, so the next attempt starts with a
 * new client. Each step is timed by a logging stopwatch.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using Microsoft.AppCenter.Crashes;

namespace JalbeVio.Wrapper.Defibrillators.Norderel.Helpers
{
    public class BluetoothHelper : IBluetoothHelper
    {
        #region Declarations

        /// <summary>
        /// NLog Logger
        /// </summary>
        static readonly NLog.ILogger Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Replaced by each GetPairedDevice call and read by Connect and GetStream; it is null
        /// after DisposeBluetoothClient, so those two work only after a successful GetPairedDevice.
        /// </summary>
        private BluetoothClient _btClient;

        #endregion

        #region - Private Methods -

        /// <summary>
        /// Logs the error and rethrows the original exception, so TryGetStream can dispose the
        /// client and add the device name. The stopwatch stops on both paths.
        /// </summary>
        private void Connect(BluetoothAddress deviceAddress, Guid guid)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            //Open connectie met blootooth interface
            try
            {
                _btClient.Connect(deviceAddress, guid);

            }
            catch (Exception e)
            {
                Logger.Error(e);
                throw;
            }
            finally
            {
                stopWatch.Stop();
            }
        }
        
        /// <summary>
        /// SingleOrDefault requires at most one match: if two paired names start with the prefix it
        /// throws, and the catch logs it, reports it to App Center Crashes and returns null.
        /// TryGetStream then reports that no device is paired.
        /// </summary>
        private BluetoothDeviceInfo GetPairedDevice(string deviceNamePrefix)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);

            try
            {
                _btClient = new BluetoothClient();
                // The prefix test is case-sensitive, so for example "norderel" does not match a
                // device named "Norderel T7".
                return _btClient.PairedDevices.SingleOrDefault(di => di.DeviceName.StartsWith(deviceNamePrefix));
            }
            catch (Exception e)
            {
                Logger.Error(e);
                Crashes.TrackError(e);
                return null;
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Returns the stream of the client that Connect used, so it belongs to that client and is
        /// disposed with it.
        /// </summary>
        private NetworkStream GetStream()
        {
            return _btClient.GetStream();
        }

        private bool HasSupportedStack()
        {
            // A missing default radio is taken to mean the Bluetooth stack cannot be used.
            return BluetoothRadio.Default != null;
        }
        #endregion

        #region - Public Methods -

        /// <summary>
        /// Can be called repeatedly; when no client is held, the null-conditional skips Dispose and
        /// the field stays null.
        /// </summary>
        public void DisposeBluetoothClient()
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                this._btClient?.Dispose();
                this._btClient = null;
            }
            finally
            {
                stopWatch.Stop();
            }
        }

      /// <summary>
      /// Throws instead of returning null on every failure: no radio, no single matching device, a
      /// deviceUuid that is not in GUID form, or a failed connect. In each of the last three cases
      /// the client is disposed first.
      /// </summary>
      public Stream TryGetStream(string deviceNamePrefix, string deviceUuid)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                if (!this.HasSupportedStack())
                {
                    throw new Exception("No supported Bluetooth stack available.");
                }

                var deviceInfo = this.GetPairedDevice(deviceNamePrefix);
                if (deviceInfo == null)
                {
                    // GetPairedDevice has already created a client, so it is released here before
                    // the exception is thrown.
                    this.DisposeBluetoothClient();

                    throw new Exception("No paired Defigard device.");
                }
                try
                {
                    // Guid.Parse sits inside this try, so a malformed UUID is logged, the client
                    // is disposed and the error is wrapped like a connection failure.
                    this.Connect(deviceInfo?.DeviceAddress, Guid.Parse(deviceUuid));
                    return this.GetStream();
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                    this.DisposeBluetoothClient();

                    // The original exception is kept as the inner exception, and its message is
                    // repeated after the device name.
                    throw new Exception($"Could not connect to device {deviceInfo.DeviceName}: {e.Message}", e);
                }
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        #endregion
    }
}
