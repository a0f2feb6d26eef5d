/*
 * Reads a Belgian eID card through the built-in smart card reader exposed by the Toughpad API. It
 * polls until the API connects and a card is inserted, or until the token is cancelled. It then
 * takes the first reader exclusively, connects with T=0, selects the master file, DF01 and the
 * identity file, and reads that file. The same selection path is repeated from the master file for
 * the address file. Both byte arrays go to BelgianEid.FromBytes, while cancellation, a missing
 * reader or card, or an exception ends with null. The reader and the API are released in finally
 * blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using JalbeVio.Wrapper.eIDReader;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using Com.Panasonic.Toughpad.Android.Api;
using Com.Panasonic.Toughpad.Android.Api.Smartcard;
using NLog;

namespace JalbeVio.Wrapper.Droid
{
    public class BelgianEidToughpadReader : IBelgianEidReaderWithCancel
    {
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Records whether the Toughpad API has reported its connection, and StartReadEid polls
        /// IsConnected every 250 ms until it turns true.
        /// </summary>
        private class MyToughpadApiListener : Java.Lang.Object, IToughpadApiListener
        {
            public bool IsConnected { get; private set; }

            public void OnApiConnected(int p0)
                => IsConnected = true;

            public void OnApiDisconnected()
                => IsConnected = false;
        }

        public async Task<BelgianEid> StartReadEid(CancellationToken cancellationToken)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            try
            {
                // An API left initialized by an earlier read is destroyed first, so Initialize
                // starts again with the new listener.
                if (ToughpadApi.IsAlreadyInitialized)
                    ToughpadApi.Destroy();

                var listener = new MyToughpadApiListener();

                ToughpadApi.Initialize(Android.App.Application.Context, listener);
                // The wait runs on a pool thread so that Thread.Sleep does not block the caller.
                // There is no time limit, and only cancellation ends the wait early.
                await Task.Run(() =>
               {
                   while (!listener.IsConnected && !cancellationToken.IsCancellationRequested)
                       Thread.Sleep(250);
               });

                if (cancellationToken.IsCancellationRequested)
                    return null;

                var cardReaders = SmartCardReaderManager.SmartCardReaders;

                if (cardReaders == null || cardReaders.Count == 0)
                    return null;

                // Only the first reader in the list is used.
                var cardReader = cardReaders[0];

                try
                {

                    if (cardReader.IsEnabled == false)
                        cardReader.Enable();

                    await Task.Run(() =>
                    {
                        while (!cardReader.IsCardPresent && !cancellationToken.IsCancellationRequested)
                            Thread.Sleep(250);
                    });

                    // Card presence is checked again because the polling loop also ends on
                    // cancellation.
                    if (!cardReader.IsCardPresent || cancellationToken.IsCancellationRequested)
                        return null;

                    // The inner finally undoes these steps by ending exclusive access,
                    // disconnecting with a reset and disabling the reader.
                    cardReader.BeginExclusive();
                    cardReader.Connect("T=0");

                    var identityBytes = new byte[0];
                    var addressBytes = new byte[0];

                    //IDENTITY ------------------------------------------------------------------
                    bool success = await SelectMasterFolder(cardReader);

                    // Each selection runs only if the previous one returned 90 00, so the identity
                    // file is read only after the whole MF, DF01, identity path succeeds.
                    if (success)
                        success = await SelectDf01Folder(cardReader);

                    if (success)
                        success = await SelectIdentityFolder(cardReader);

                    if (success)
                        identityBytes = await ReadBinary(cardReader) ?? new byte[0];


                    //ADDRESS ------------------------------------------------------------------
                    if (await SelectMasterFolder(cardReader))
                        if (await SelectDf01Folder(cardReader))
                            if (await SelectAddressFolder(cardReader))
                                addressBytes = await ReadBinary(cardReader) ?? new byte[0];

                    // The address path starts again from the master file, so a failed identity
                    // path does not stop it. Only when both reads give no bytes is this treated as
                    // an error, which the catch below logs before the method returns null.
                    if (identityBytes.Length == 0 && addressBytes.Length == 0)
                        throw new Exception("no_read");

                    return BelgianEid.FromBytes(identityBytes, addressBytes);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }
                finally
                {
                    if (cardReader != null)
                    {
                        cardReader.EndExclusive();
                        cardReader.Disconnect(true);
                        cardReader.Disable();
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            finally
            {
                // The API is destroyed after a successful return too, so each read initializes it
                // anew.
                ToughpadApi.Destroy();
                stopWatch.Stop();
            }

            return null;
        }

        private async Task<bool> SelectAddressFolder(ISmartCardReader cardReader)
        {
            return await SelectFolderApdu(cardReader, BelgianEidApduConstants.AddressFolder);
        }

        private async Task<bool> SelectIdentityFolder(ISmartCardReader cardReader)
        {
            return await SelectFolderApdu(cardReader, BelgianEidApduConstants.IdentityFolder);
        }

        private async Task<bool> SelectDf01Folder(ISmartCardReader cardReader)
        {
            return await SelectFolderApdu(cardReader, BelgianEidApduConstants.Df01Folder);
        }

        private async Task<bool> SelectMasterFolder(ISmartCardReader cardReader)
        {
            return await SelectFolderApdu(cardReader, BelgianEidApduConstants.MasterFile);
        }

        /// <summary>
        /// Sends a select APDU and treats the first two response bytes as SW1 and SW2, returning
        /// true only for 90 00. A null response, a response shorter than two bytes, or a transmit
        /// exception (which is logged) gives false.
        /// </summary>
        private async Task<bool> SelectFolderApdu(ISmartCardReader cardReader, byte[] apdu)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            try
            {
                var dataBlock = cardReader.Transmit(apdu);

                if (dataBlock == null || dataBlock.Count() < 2)
                    return false;

                var sw1 = dataBlock[0];
                var sw2 = dataBlock[1];

                return await Task.FromResult(sw1 == 0x90 && sw2 == 0x00);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
            finally
            {
                stopWatch.Stop();
            }

        }

        /// <summary>
        /// Builds a READ BINARY command from class 00, instruction B0, the offset as high and low
        /// bytes, and the expected length. For example, offset 300 with length 0 gives 00 B0 01 2C
        /// 00.
        /// </summary>
        private byte[] CreateReadBinaryApdu(int offset, byte length)
        {
            return new byte[] { 0x00, 0xB0, (byte)(offset >> 8), (byte)(offset & 0xFF), length };
        }

        private async Task<byte[]> ReadBinary(ISmartCardReader cardReader)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name);
            try
            {
                using (var memStream = new MemoryStream())
                using (var streamWriter = new BinaryWriter(memStream))
                {
                    var currentIndex = 0;
                    // An Le of 0 asks the card for as many bytes as it can return in one response
                    // (up to 256), so the size of each reply sets the next offset.
                    byte length = 0;
                    while (true)
                    {
                        var apdu = CreateReadBinaryApdu(currentIndex, length);

                        var dataBlock = cardReader.Transmit(apdu);

                        var receivedLength = dataBlock == null ? 0 : dataBlock.Count();
                        // A reply of two bytes or fewer holds no data and ends the loop. The
                        // status word of a longer reply is not checked.
                        if (receivedLength <= 2)
                            break;

                        // The data is written and counted into the offset without the trailing
                        // status word.
                        streamWriter.Write(dataBlock, 0, receivedLength - 2);
                        // For example, a 200-byte reply adds 198 data bytes and moves the offset
                        // from 0 to 198 for the next command.
                        currentIndex += receivedLength - 2;
                    }

                    // The result is an empty array if the first reply held no data, and null if an
                    // exception was caught, which the caller replaces with an empty array.
                    return await Task.FromResult(memStream.ToArray());
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
            finally
            {
                stopWatch.Stop();
            }
        }
    }
}
