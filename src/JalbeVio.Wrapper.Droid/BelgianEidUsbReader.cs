/*
 * Reads a Belgian eID card from a USB smart card reader within an eight-second timeout. Every USB
 * device found is opened, and connections on devices without a smart card (CSCID) interface are
 * closed again. Each remaining device is tried in turn: its interface is claimed, a reader
 * instance maps the bulk in, bulk out and interrupt endpoints, and the inherited ReadEid exchanges
 * APDUs through bulk transfers. The first result carrying a national number is returned, while
 * exceptions and empty results move on to the next device.
 */
using Android.Content;
using Android.Hardware.Usb;
using Android.Util;
using Android.Widget;
using NLog;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using JalbeVio.Wrapper.Helpers;
using AbiResources = JalbeVio.Wrapper.Resources.MobileResources;

namespace JalbeVio.Wrapper.Droid
{
    public class BelgianEidUsbReader : BelgianEidReader
    {
        public static async Task<eIDReader.BelgianEid> ReadBelgianEid(Context context, ILogger logger)
        {
            return await BasicReadBelgianEidAsync(context, logger).ExecuteWithTimeout(TimeSpan.FromSeconds(8));
        }

        private static async Task<eIDReader.BelgianEid> BasicReadBelgianEidAsync(Context context, ILogger logger)
        {
            var usbConnector = UsbConnector.Instance;

            //Get the USB device
            logger.Info("MibeTro", "Getting a connected USB reader");
            var usbDeviceList = usbConnector.GetUsbDevices();

            if (usbDeviceList.Count == 0)
            {
                logger.Info("MibeTro", "No USB reader found...");
                return null;
            }


            //Try to connect to the USB device
            logger.Info("MibeTro", "Establishing a connection with the USB device");
            var connectedDeviceList = new List<Tuple<UsbDevice, UsbDeviceConnection>>();

            // Connections are set up one device at a time, and devices whose connection comes back
            // null are dropped.
            foreach (var device in usbDeviceList)
            {
                var connection = await usbConnector.SetupConnectionWithUsbDeviceAsync(device);
                if (connection != null)
                    connectedDeviceList.Add(Tuple.Create(device, connection));             
            }

            if (connectedDeviceList.Count == 0)
            {
                Toast.MakeText(context, AbiResources.label_no_connection_to_usb_device, ToastLength.Short).Show();
                logger.Info("MibeTro", "Could not establish a connection to the USB device");
                return null;
            }


            //Get the correct interface for reading EID cards
            logger.Info("MibeTro", "Determining if any of the device can read EIDs");
            var cscIdInterfaceList = new List<Tuple<UsbDevice, UsbDeviceConnection, UsbInterface>>();
            // Connections on devices without a smart card interface are closed here, so only the
            // kept ones are still open when ReadEidCard runs.
            connectedDeviceList.ForEach(connectedDevice =>
            {
                var intf = GetCscIdInterface(connectedDevice.Item1);
                if (intf != null)
                    cscIdInterfaceList.Add(Tuple.Create(connectedDevice.Item1, connectedDevice.Item2, intf));
                else
                    connectedDevice.Item2.Close();
            });

            if (cscIdInterfaceList.Count == 0)
            {
                Toast.MakeText(context, AbiResources.label_usb_device_can_not_read_eid, ToastLength.Short).Show();
                logger.Error("MibeTro", "The device can not read EIDs...");
                return null;
            }

            //Read from EID
            return ReadEidCard(cscIdInterfaceList, logger);
        }

        private static eIDReader.BelgianEid ReadEidCard(List<Tuple<UsbDevice, UsbDeviceConnection, UsbInterface>> cscIdInterfaces, ILogger logger)
        {
            foreach (var tuple in cscIdInterfaces)
            {
                try
                {
                    // The interface is claimed with force, which detaches any kernel driver bound
                    // to it, before the reader uses its endpoints.
                    tuple.Item2.ClaimInterface(tuple.Item3, true);
                    var belgianEid = new BelgianEidUsbReader(tuple.Item3, tuple.Item2, logger).ReadEid();
                    // If ReadEid throws, this release is skipped, but the finally still closes the
                    // connection.
                    tuple.Item2.ReleaseInterface(tuple.Item3);

                    // A read that yields no national number counts as a miss, and the loop goes on
                    // to the next device.
                    if (belgianEid != null &&
                        !string.IsNullOrWhiteSpace(belgianEid.NationalNumber))
                    {
                        // The readers not tried are closed too.
                        cscIdInterfaces.ForEach(t => t.Item2.Close());
                        return belgianEid;
                    }
                }
                catch (Exception e)
                {
                    // Logged, then on to the next device
                    logger.Error(e);
                }
                finally
                {
                    try
                    {
                        // Each tried connection is closed whether the read succeeded, returned
                        // nothing or threw.
                        tuple.Item2.Close();
                    }
                    catch (Exception)
                    {
                        //Really don't care
                    }
                }
            }

            return null;
        }

        private static UsbInterface GetCscIdInterface(UsbDevice device)
        {
            UsbInterface result = null;
            // Returns the first interface whose class is the smart card class, or null if the
            // device has none.
            for (var x = 0; x < device.InterfaceCount; x++)
            {
                var intf = device.GetInterface(x);
                //Smart card (CSCID) interface class
                if (intf.InterfaceClass == UsbClass.ClassCscid)
                {
                    result = intf;
                    break;
                }
            }

            return result;
        }

        #region endpoints

        private UsbEndpoint BulkInUsbEndpoint { get; }
        private UsbEndpoint BulkOutUsbEndpoint { get; }
        private UsbEndpoint InterruptUsbEndpoint { get; }

        private UsbDeviceConnection Connection { get; }
        #endregion //endpoints

        private BelgianEidUsbReader(UsbInterface cscIdInterface, UsbDeviceConnection connection, ILogger logger)
            : base(logger)
        {
            Connection = connection;


            // Endpoints are chosen by transfer type, direction and attributes, where the attribute
            // value repeats the USB transfer type (2 for bulk, 3 for interrupt). If several
            // endpoints match, the last one wins, and any role with no match stays null.
            var count = cscIdInterface.EndpointCount;
            for (var i = 0; i < count; i++)
            {
                var endpoint = cscIdInterface.GetEndpoint(i);

                //Type == 2 === bulk
                if (endpoint.Type == UsbAddressing.XferBulk)
                {
                    //Direction == 128 === read
                    if (endpoint.Direction == UsbAddressing.In && endpoint.Attributes == 2)
                        BulkInUsbEndpoint = endpoint;

                    //Direction == 0 === write
                    if (endpoint.Direction == UsbAddressing.Out && endpoint.Attributes == 2)
                        BulkOutUsbEndpoint = endpoint;
                }

                //Type == 3 === interrupt
                if (endpoint.Type == UsbAddressing.XferInt && endpoint.Direction == UsbAddressing.In && endpoint.Attributes == 3)
                {
                    InterruptUsbEndpoint = endpoint;
                }
            }
        }

        protected override int ReadApduCommandResult(byte[] dataBlock)
        {
            // Performs one bulk read of up to dataBlock.Length bytes with a one-second timeout.
            // The returned count is negative when the transfer fails or times out.
            return Connection.BulkTransfer(BulkInUsbEndpoint, dataBlock, dataBlock.Length, 1000);
        }

        protected override void WriteApduCommand(byte[] command)
        {
            //Write/send the ADPU to the card
            var length = Connection.BulkTransfer(BulkOutUsbEndpoint, command, command.Length, 1000);

            //If smaller then 0, response is wrong...
            if (length < 0)
            {
                Log.Error("MibeTro", "The out response is too short");
                throw new Exception("Something went wrong while trying to send data to the output buffer");
            }
        }

    }
}
