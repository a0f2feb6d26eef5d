/*
 * Reads a Belgian eID through the ZsEidLib instance held in MainActivity.ZsEidLibHandle rather
 * than by sending raw APDUs. StartReadEid registers a listener, starts scanning, and polls every
 * 250 ms on a pool thread. It stops when the listener sees insertion, the library reports
 * CardPresent, or cancellation arrives. ReadData then retries power-on until it succeeds and maps
 * the library's Identity and Address into a BelgianEid. Exceptions are logged and give null. On
 * every path after a non-null handle, the finally blocks power the card off and close the reader,
 * which runs twice when ReadData was reached.
 */
using System;
using System.Reflection;
using JalbeVio.Wrapper.eIDReader;
using BE.Bridavan.Zseidlib;
using BE.Bridavan.Zseidlib.Beid;
using BE.Bridavan.Zseidlib.Domain;
using JalbeVio.Wrapper.Logging.NLog;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using NLog;
using System.Threading;
using System.Threading.Tasks;
using BE.Bridavan.Zseidlib.Reader;

namespace JalbeVio.Wrapper.Droid
{
    public class BelgianEidLeBluetoothReaderNew : IBelgianEidReaderWithCancel
    {
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();

        public async Task<BelgianEid> StartReadEid(CancellationToken cancellationToken)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            BelgianEid eID = null;
            // Null when MainActivity has no handle; the method then returns null, and the finally
            // block skips cleanup.
            ZsEidLib mLib = MainActivity.ZsEidLibHandle;
            var myCardEventListener = new CardEventListener();
            try
            {
                if (mLib == null)
                {
                    Logger.Warn($"{nameof(MainActivity.ZsEidLibHandle)} is null");
                    return null;
                }

                mLib.RegisterCardEventListener(myCardEventListener);
                mLib.StartScanning();

                // The sleep loop runs on a pool thread so the caller is not blocked; cancellation
                // is seen at the next 250 ms tick at most.
                await Task.Run(() =>
                {
                    while (!myCardEventListener.IsCardInserted && !cancellationToken.IsCancellationRequested && (mLib.CardStatus != CardStatus.CardPresent))
                    {
                        Thread.Sleep(250);
                    }
                });

                if (cancellationToken.IsCancellationRequested)
                    return null;

                Logger.Info($"ValidReader Found : {mLib.IsValidReader}");

                eID = await ReadData(mLib, cancellationToken);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            finally
            {
                if (mLib != null)
                {
                    mLib.UnregisterCardEventListener(myCardEventListener);
                    PowerOffCard(mLib);
                }
                stopWatch.Stop();
            }

            return await Task.FromResult(eID);
        }

        private async Task<BelgianEid> ReadData(ZsEidLib mLib, CancellationToken cancellationToken)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            BelgianEid eID = null;

            try
            {
                var rc = ReturnCode.CardError;
                // Power-on is retried every 250 ms until OK or cancellation; a card that never
                // powered on is not read.
                await Task.Run(() =>
                {
                    do
                    {
                        rc = mLib.PowerOnCard();
                        if (rc != ReturnCode.Ok)
                            Thread.Sleep(250);
                    } while (rc != ReturnCode.Ok && !cancellationToken.IsCancellationRequested);
                });
                if (rc != ReturnCode.Ok)
                    return null;
                // Identity and Address are read from the library only after the card has powered
                // on.
                eID = Map(mLib.Identity, mLib.Address);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            finally
            {
                PowerOffCard(mLib);
                stopWatch.Stop();
            }

            return eID;
        }

        private void PowerOffCard(ZsEidLib mLib)
        {
            using (new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name))
            {
                try
                {
                    var ret = mLib.PowerOffCard();
                    Logger.Info($"PowerOff returns {ret}");
                    ret = mLib.CloseReader();
                    Logger.Info($"CloseReader returns {ret}");
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                }
            }
        }

        /// <summary>
        /// A null Identity or Address leaves its fields at the defaults of a new BelgianEid.
        /// DateOfBirth uses the sortable format, such as 1990-05-21T00:00:00, or an empty string
        /// when the parser returns null.
        /// </summary>
        private BelgianEid Map(Identity identity, Address address)
        {
            using (new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name))
            {
                var eid = new BelgianEid();

                if (identity != null)
                {
                    eid.NationalNumber = identity.NationalNumber;
                    eid.Name = identity.Name;
                    eid.Firstname = identity.FirstName;
                    eid.Middlenames = identity.OtherName;
                    eid.PlaceOfBirth = identity.BirthLocation;
                    eid.DateOfBirth = DateOfBirthParser.Parse(identity.BirthDate)?.ToString("s") ?? "";
                    eid.SetGender(identity.Sex);
                }

                if (address != null)
                {
                    eid.StreetAndNumber = address.StreetAndNumber;
                    eid.ZipCode = address.Zip;
                    eid.Municipality = address.Municipality;
                }

                return eid;
            }
        }

        /// <summary>
        /// Derives from Java.Lang.Object so the library can call the Java listener interface on it.
        /// </summary>
        private class CardEventListener : Java.Lang.Object, ZsEidLib.IOnCardEventListener
        {
            /// <summary>
            /// Set by library callbacks and read by the polling loop in StartReadEid.
            /// </summary>
            public bool IsCardInserted { get; private set; }

            public void OnCardInserted() => IsCardInserted = true;

            public void OnCardRemoved() => IsCardInserted = false;
        }
    }
}
