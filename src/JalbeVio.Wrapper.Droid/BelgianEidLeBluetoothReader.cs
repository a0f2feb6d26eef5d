/*
 * Reads a Belgian eID card through a Bluetooth LE card reader, going from device discovery to
 * parsed card data. StartReadEid first runs a low-latency BLE scan and takes the first matching
 * reader as a BleCard. It then polls that reader until a card is reported, powers the card on, and
 * sends select and read-binary APDUs to fetch the identity and address files. The raw bytes go to
 * BelgianEid.FromBytes. Whatever happens, the reader is powered off, closed and disposed at the
 * end, and any failure there is logged and swallowed.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Bluetooth.LE;
using JalbeVio.Wrapper.eIDReader;
using JalbeVio.Wrapper.Logging.NLog;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using Com.MivoDex.Reader.Devicecontrol;
using NLog;
using Context = Android.Content.Context;
using BluetoothAdapter = Android.Bluetooth.BluetoothAdapter;
using DeviceClass = Android.Bluetooth.DeviceClass;
using BluetoothDevice = Android.Bluetooth.BluetoothDevice;

namespace JalbeVio.Wrapper.Droid
{
    /// <summary>
    /// Command APDUs shared by the reader: four file selections, always sent starting from
    /// MasterFile, and one read command whose bytes at indexes 2 to 4 ReadBinary overwrites in
    /// place before each send.
    /// </summary>
    public static class BelgianEidApduConstants
    {
        public static readonly byte[] MasterFile = new byte[] { 0x00, 0xA4, 0x02, 0x0C, 0x02, 0x3F, 0x00 };
        public static readonly byte[] Df01Folder = new byte[] { 0x00, 0xA4, 0x02, 0x0C, 0x02, 0xDF, 0x01 };
        public static readonly byte[] IdentityFolder = new byte[] { 0x00, 0xA4, 0x02, 0x0C, 0x02, 0x40, 0x31 };
        public static readonly byte[] AddressFolder = new byte[] { 0x00, 0xA4, 0x02, 0x0C, 0x02, 0x40, 0x33 };
        public static readonly byte[] ReadBinaryFile = new byte[] { 0x00, 0xb0, 0x00, 0x00, 0x00 };
    }

    /// <summary>
    /// Implements the cancellable reader contract with one fresh scanner per read; only _context is
    /// kept between reads.
    /// </summary>
    public class BelgianEidLeBluetoothReader : IBelgianEidReaderWithCancel
    {
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Delay in milliseconds before each command sent to the card, and once after power-on.
        /// </summary>
        private const int SleepTimeout = 20;
        private readonly Context _context;

        private int RetryCounter { get; set; }

        /// <summary>
        /// Turns the callback-based Android LE scan into a single awaitable result: the first
        /// matching device, or null on cancellation.
        /// </summary>
        private class BelgianEidLeBluetoothDeviceScanner : ScanCallback
        {
            /// <summary>
            /// Replaced on every GetBluetoothDevice call and completed either by OnScanResult on a
            /// match or by the cancellation callback with null.
            /// </summary>
            private TaskCompletionSource<BleCard> _deferredReadBleCard;
            private readonly Context _context;

            /// <summary>
            /// Static, so one flag is shared by every scanner instance; true means no scan is
            /// running, and StartScan and StopScan flip it so neither acts twice in a row.
            /// </summary>
            private static bool _stoppedScanning = true;

            public BelgianEidLeBluetoothDeviceScanner(Context context)
            {
                using (new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name))
                {
                    _context = context;
                };
            }

            public async Task<BleCard> GetBluetoothDevice(CancellationToken token)
            {
                using (new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name))
                {
                    _deferredReadBleCard = new TaskCompletionSource<BleCard>();

                    StartScan();

                    // If the token is already cancelled, Register runs this callback at once, so
                    // the await below completes with null straight away. Without a match or
                    // cancellation, the await never completes.
                    token.Register(() =>
                    {
                        StopScan();
                        _deferredReadBleCard.TrySetResult(null);
                    });

                    return await _deferredReadBleCard.Task;
                }
            }

            private void StartScan()
            {
                using (new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name))
                {
                    if (_stoppedScanning)
                    {
                        _stoppedScanning = false;

                        // An empty filter list means every advertising device is reported, and
                        // filtering is left to OnScanResult.
                        BluetoothAdapter.DefaultAdapter.BluetoothLeScanner
                            .StartScan(new System.Collections.Generic.List<ScanFilter>(), new ScanSettings.Builder().SetScanMode(ScanMode.LowLatency).Build(), this);
                    }
                }
            }

            /// <summary>
            /// Accepts the first device whose name contains "FT" or "Bridavan" and whose class is
            /// known; later results are dropped once scanning has stopped.
            /// </summary>
            public override void OnScanResult(ScanCallbackType callbackType, ScanResult result)
            {
                using (new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name))
                {
                    if (_stoppedScanning)
                    {
                        return;
                    }

                    if (result.Device.BluetoothClass.DeviceClass != DeviceClass.Unknown &&
                       (result.Device?.Name?.Contains("FT") == true || result.Device?.Name?.Contains("Bridavan") == true))
                    {
                        // Stopping first sets the shared flag, so callbacks arriving during the
                        // waits below return early.
                        StopScan();
                        int retryCounter = 0;
                        // Runs two passes, each sleeping 100 ms; the IsCompleted check lets only
                        // the first pass set the result, and a later pass does nothing.
                        while (retryCounter++ < 2)
                        {
                            try
                            {
                                Thread.Sleep(100);
                                if (!_deferredReadBleCard.Task.IsCompleted)
                                {
                                    _deferredReadBleCard.TrySetResult(new BleCard(result.Device.Address, _context));
                                }
                            }
                            catch (Exception e)
                            {
                                Logger.Error(e);
                            }
                        }
                    }

                    base.OnScanResult(callbackType, result);
                }
            }

            private void StopScan()
            {
                using (new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name))
                {
                    if (!_stoppedScanning)
                    {
                        _stoppedScanning = true;

                        // Uses the same callback instance that started the scan, which is how
                        // Android identifies the scan to stop.
                        BluetoothAdapter.DefaultAdapter.BluetoothLeScanner.StopScan(this);
                    }
                }
            }
        }

        public BelgianEidLeBluetoothReader(Context context)
        {
            using (new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name))
            {
                _context = context;
            }
        }

        /// <summary>
        /// Callers get null when the scan is cancelled, no card is seen before cancellation, or
        /// nothing could be read.
        /// </summary>
        public async Task<BelgianEid> StartReadEid(CancellationToken cancellationToken)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            BleCard cardReader = null;
            try
            {
                // A null here only comes from the cancellation callback in the scanner.
                cardReader = await new BelgianEidLeBluetoothDeviceScanner(_context).GetBluetoothDevice(cancellationToken);
                if (cardReader == null)
                {
                    Logger.Info(cancellationToken.IsCancellationRequested
                        ? "Cancelled when waiting on device"
                        : "Device is not turned on");

                    return null;
                }

                if (await CardIsInserted(cardReader, cancellationToken))
                {
                    return await ReadEid(cardReader, cancellationToken);
                }

                Logger.Info("Card is not inserted");
               
                return null;
            }
            finally
            {
                // Runs on every path, including exceptions from the read. Each cleanup call is
                // skipped when no reader was found, and an exception in one call skips the rest
                // but is only logged.
                try
                {
                    cardReader?.PowerOff();
                    cardReader?.CardClose();
                    cardReader?.Dispose();
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                }
                finally
                {
                    stopWatch.Stop();
                }
            }
        }

        /// <summary>
        /// Polls every 500 ms until the reader reports a card or the token is cancelled.
        /// </summary>
        private async Task<bool> CardIsInserted(BleCard cardReader, CancellationToken cancellationToken)
        {
            using (new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name))
            {
                if (cardReader == null)
                {
                    Logger.Info("Device is not turned on");
                    return false;
                }

                while (!cancellationToken.IsCancellationRequested)
                {
                    try
                    {
                        // A status of 1 counts as inserted; if cancellation arrived meanwhile the
                        // result is still false.
                        if (cardReader.GetcardStatus() == 1)
                        {
                            return !cancellationToken.IsCancellationRequested;
                        }

                        // Cancelling during this delay throws, the catch logs it and waits 500 ms
                        // uncancellably, then the loop test sees the token and returns false.
                        await Task.Delay(500, cancellationToken);
                    }
                    catch (Exception e)
                    {
                        Logger.Error(e);
                        // A reader that keeps failing is asked again at the same pace.
                        await Task.Delay(500);
                    }
                }
                return false;
            }
        }

        private async Task<BelgianEid> ReadEid(BleCard cardReader, CancellationToken cancellationToken)
        {
            using (new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name))
            {
                // The card gets SleepTimeout ms after power-on before the first command.
                cardReader.PowerOn();

                await Task.Delay(SleepTimeout);
                if (cancellationToken.IsCancellationRequested)
                    return null;

                byte[] identityBytes = new byte[] { };
                byte[] addressBytes = new byte[] { };

                // The && chain stops at the first failed select, leaving identityBytes empty, and
                // the address path below then starts again from the master file.
                if (await SelectMasterFolder(cardReader)
                    && await SelectDf01Folder(cardReader)
                    && await SelectIdentityFolder(cardReader))
                {
                    identityBytes = await ReadBinary(cardReader) ?? new byte[] { };
                }

                if (await SelectMasterFolder(cardReader)
                    && await SelectDf01Folder(cardReader)
                    && await SelectAddressFolder(cardReader))
                {
                    addressBytes = await ReadBinary(cardReader) ?? new byte[] { };
                }

                // Only both files failing gives null; one empty array is passed on as it is.
                if (identityBytes.Length == 0 && addressBytes.Length == 0)
                {
                    Logger.Warn("No data read from card");
                    return null;
                }

                return BelgianEid.FromBytes(identityBytes, addressBytes);
            }
        }

        private async Task<bool> SelectAddressFolder(BleCard cardReader)
        {
            return await SelectFolderApdu(cardReader, BelgianEidApduConstants.AddressFolder);
        }

        private async Task<bool> SelectIdentityFolder(BleCard cardReader)
        {
            return await SelectFolderApdu(cardReader, BelgianEidApduConstants.IdentityFolder);
        }

        private async Task<bool> SelectDf01Folder(BleCard cardReader)
        {
            return await SelectFolderApdu(cardReader, BelgianEidApduConstants.Df01Folder);
        }

        private async Task<bool> SelectMasterFolder(BleCard cardReader)
        {
            return await SelectFolderApdu(cardReader, BelgianEidApduConstants.MasterFile);
        }

        /// <summary>
        /// Returns true only when the status word (the last two reply bytes) is 90 00. A non-zero
        /// transport result, a reply shorter than two bytes, or any exception gives false.
        /// </summary>
        private async Task<bool> SelectFolderApdu(BleCard cardReader, byte[] apdu)
        {
            using (new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    await Task.Delay(SleepTimeout);
                    int[] responseLength = new int[2];
                    // 252 bytes holds the largest chunk ReadBinary asks for (250) plus the two
                    // status bytes.
                    byte[] response = new byte[252];
                    if (cardReader.TransApdu(apdu.Length, apdu, responseLength, response) == 0 && responseLength[0] >= 2)
                    {
                        // responseLength[0] is the number of bytes the reader wrote into response.
                        var responseLg = responseLength[0];
                        int sw1 = response[responseLg - 2] & 0xff;
                        int sw2 = response[responseLg - 1] & 0xff;

                        if (sw1 == 0x90 && sw2 == 0x00)
                        {
                            return true;
                        }
                    }

                    return false;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads the selected file in chunks of at most 250 bytes until the budget toRead is spent
        /// or the card answers with a bare status word. Returns null on transport failure, an
        /// unexpected status, or an exception.
        /// </summary>
        private async Task<byte[]> ReadBinary(BleCard cardReader)
        {
            using (new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var streamWriter = new BinaryWriter(memoryStream))
                        {
                            int offset = 0;
                            // Starting budget of 8192 bytes.
                            int toRead = 0x2000;
                            byte[] response = new byte[252];
                            int[] responseLg = new int[2];
                            var apduCmd = BelgianEidApduConstants.ReadBinaryFile;

                            while (toRead > 0)
                            {
                                await Task.Delay(SleepTimeout);

                                // The offset is split across two command bytes: offset 500
                                // (0x01F4) gives 0x01 and 0xF4.
                                apduCmd[2] = (byte)((offset & 0xFF00) >> 8);
                                apduCmd[3] = (byte)(offset & 0x00FF);
                                if (toRead < 0xFA)
                                {
                                    apduCmd[4] = (byte)toRead;
                                }
                                else
                                {
                                    apduCmd[4] = 0xFA;
                                }

                                if (cardReader.TransApdu(apduCmd.Length, apduCmd, responseLg, response) != 0)
                                {
                                    return null;
                                }
                                var responseLength = responseLg[0];
                                // A reply of status word only (2 bytes), usually an error at end
                                // of file, ends the loop and returns the bytes gathered so far,
                                // unless it is 6C xx (wrong length), which the card answers alone.
                                if (responseLength > 2 || (responseLength == 2 && response[0] == 0x6C))
                                {
                                    int sw1 = response[responseLength - 2] & 0xff;
                                    int sw2 = response[responseLength - 1] & 0xff;

                                    // The card states the length it will accept: a 6C 64 reply
                                    // sets toRead to 100, and the next request asks for exactly
                                    // 100 bytes at the same offset.
                                    if (sw1 == 0x6C)
                                    {
                                        toRead = sw2;
                                        await Task.Delay(SleepTimeout);
                                    }
                                    else if (sw1 == 0x90 && sw2 == 0x00)
                                    {
                                        // Example: a 252-byte reply with 90 00 writes 250 bytes,
                                        // so offset goes 0 to 250 and toRead 8192 to 7942.
                                        streamWriter.Write(response, 0, responseLength - 2);

                                        offset = offset + (responseLength - 2);
                                        toRead = toRead - (responseLength - 2);
                                    }
                                    else
                                    {
                                        return null;
                                    }
                                }
                                else
                                {
                                    // Any other reply of two bytes or fewer ends reading and keeps
                                    // what was gathered, so a file shorter than the budget still
                                    // returns its bytes.
                                    break;
                                }
                            }

                            return memoryStream.ToArray();
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                    return null;
                }
            }
        }
    }
}
