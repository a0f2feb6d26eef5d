/*
 * Wraps the SDK's Touch7Device to connect over Bluetooth and read intervention data. The
 * constructor subscribes to the device's connection changes and loads event definitions from an
 * embedded file before any other call. ConnectAsync gets a stream from the Bluetooth helper, hands
 * it to the device and polls until the device reports that it is connected. A disconnect
 * notification or CloseAsync closes the stream, disposes the Bluetooth client and disconnects the
 * device. Reads described as "last" go through GetLastIntervention; the other reads pass an
 * intervention id straight to the device.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using JalbeVio.Wrapper.Defibrillators.Norderel.Helpers;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using Norderel.SDK.Defigard;
using Norderel.SDK.Defigard.Touch7;

namespace JalbeVio.Wrapper.Defibrillators.Norderel
{
    #region - NorderelDeviceWrapper Class -

    public class NorderelDeviceWrapper : INorderelDeviceWrapper
    {
        #region Declarations

        /// <summary>
        /// NLog Logger
        /// </summary>
        static readonly NLog.ILogger Logger = NLog.LogManager.GetCurrentClassLogger();

        #endregion

        #region - Constructor -

        /// <summary>
        /// Event definitions load here, so construction throws if the definition file cannot be
        /// written or initialised.
        /// </summary>
        public NorderelDeviceWrapper(IBluetoothHelper bluetoothHelper)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);

            try
            {
                this.BluetoothHelper = bluetoothHelper;

                //Initialize
                this.NorderelDevice = new Touch7Device();
                // The handler is attached before any connection, so an early disconnect still
                // reaches CloseAsync.
                this.NorderelDevice.ConnectedChanged += this.HandleDeviceConnectedChanged;
                this.Initialize();
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        #endregion

        #region - Properties -

        public IBluetoothHelper BluetoothHelper { get; private set; }

        public Touch7Device NorderelDevice { get; private set; }

        /// <summary>
        /// Holds the helper's stream from ConnectAsync until CloseAsync clears it.
        /// </summary>
        private Stream DeviceStream { get; set; }

        #endregion

        #region - Private Methods -

        private void Initialize()
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                InitEventFormatDefinition();
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Copies the embedded resource to the local application data folder only when no file is
        /// already at that path, so an existing file is used as it is. The file is deleted only
        /// after a successful init, because a failed init throws before the delete.
        /// </summary>
        private static void InitEventFormatDefinition()
        {
            //Retrieves and saves the embedded definition file in the local application data folder

            var localDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            var fileName = "JalbeVio.Wrapper.Defibrillators.Norderel.EventFormatDefinition.json";
            var filePath = Path.Combine(localDataFolder, fileName);

            if (!File.Exists(filePath))
            {
                // The resource is found under the same name as the file, in the assembly of
                // NorderelDefibrillator.
                var infileStream = typeof(NorderelDefibrillator).Assembly.GetManifestResourceStream(fileName);
                using (var outfileStream = File.Create(filePath))
                {
                    // Rewinds the resource stream so the full content is copied.
                    infileStream.Seek(0, SeekOrigin.Begin);
                    infileStream.CopyTo(outfileStream);
                }
            }

            if (!Touch7Device.InitEventDefinitions(filePath))
            {
                throw new Exception("Init failed");
            }

            //Delete the file after the Init
            File.Delete(filePath);
        }

        //Obtain the last intervention of the defibrillator
        private async Task<Intervention> GetLastIntervention()
        {
            // Picks the intervention with the latest StartTime, whatever order the device lists
            // them in.
            var lastIntervention = (await this.GetInterventionsAsync()).OrderByDescending(i => i.StartTime).FirstOrDefault();
            if (lastIntervention == null)
            {
                throw new Exception($"No interventions found");
            }

            return lastIntervention;
        }

        //Obtain the latest trend data of the last intervention of the defibrillator
        private async Task<TrendData> GetLatestTrendData()
        {
            var trendDatas = await this.GetTrendDatas();
            // GetTrendDatas throws when the set is empty, so null is not returned here from an
            // empty set.
            return trendDatas.OrderByDescending(d => d.RecordTime).FirstOrDefault();
        }

        private async Task<ReadOnlyCollection<TrendData>> GetTrendDatas()
        {
            var lastIntervention = await this.GetLastIntervention();
            var trendDatas = await this.NorderelDevice.GetTrendDataAsync(lastIntervention.Id);
            if (trendDatas == null || (trendDatas.Count == 0))
            {
                // The start time appears as year, month and day followed by a space and hours and
                // minutes on the 24-hour clock.
                throw new Exception($"No TrendData found on the last intervention (date: {lastIntervention.StartTime:yyyyMMdd HHmm})");
            }

            return trendDatas;
        }

        #endregion

        #region - Event Handlers -

        /// <summary>
        /// Does nothing on connect. On disconnect it releases the stream, the client and the device
        /// through CloseAsync.
        /// </summary>
        private async void HandleDeviceConnectedChanged(object sender, Device.ConnectedChangedEventArgs e)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                Logger.Info($"AMBUWEB -- Norderel Device connection status changed to {(e.IsConnected ? "Connected" : "Disconnected")}");

                if (!e.IsConnected)
                {
                    await this.CloseAsync();
                }
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// The record name is lower-cased before comparison, so trendKey must already be lower-case
        /// to match. Returns 0 when no record matches, and throws when there is no intervention or
        /// no trend data.
        /// </summary>
        private async Task<double> ReadTrendValue(string trendKey)
        {
            var latestTrendData = await this.GetLatestTrendData();

            var trendRecord = latestTrendData.TrendRecords.FirstOrDefault(r => r.TrendName.ToLower() == trendKey);
            return trendRecord?.Value ?? 0;
        }

        /// <summary>
        /// The counter increases before each check. Starting from 0, the device is checked up to
        /// six times with 50 ms pauses between checks, about 250 ms in all, and the method throws
        /// after the sixth failed check.
        /// </summary>
        private async Task WaitUntillConnectedNorderelDeviceAsync(int counter)
        {
            counter += 1;
            var deviceIsConnected = this.NorderelDevice.IsConnected;

            if (deviceIsConnected)
            {
                return;
            }

            if (counter > 5)
            {
                throw new Exception("No connection change of Defigard device.");
            }

            await Task.Delay(50);
            await this.WaitUntillConnectedNorderelDeviceAsync(counter);
        }

        #endregion

        #region - Public Methods -

        /// <summary>
        /// Does nothing when the device is already connected.
        /// </summary>
        public async Task ConnectAsync()
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                if (!this.NorderelDevice.IsConnected)
                {
                    try
                    {
                        // The prefix is matched against paired device names; the second argument is
                        // the service UUID the client connects to.
                        this.DeviceStream = this.BluetoothHelper.TryGetStream("Norderel T7", "12d60001-5e68-479b-bcb8-ff882f9f70b6");
                        await this.ConnectAsync(this.DeviceStream);
                    }
                    catch (Exception e)
                    {
                        Logger.Error(e);
                        // The Bluetooth client owns the stream, so it is disposed only on failure
                        // here and otherwise in CloseAsync.
                        this.BluetoothHelper.DisposeBluetoothClient();
                        throw;
                    }
                }
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Throws on a null stream before handing it to the SDK. It then waits for IsConnected,
        /// because returning from Connect alone is not taken as proof of a connection.
        /// </summary>
        private async Task ConnectAsync(Stream stream)
        {
            if (stream == null)
            {
                throw new Exception("No connection to Defigard device.");
            }

            await this.NorderelDevice.Connect(stream);
            await this.WaitUntillConnectedNorderelDeviceAsync(0);
        }

        /// <summary>
        /// Closes the stream, disposes the client and then disconnects the device. The null checks
        /// let it run when no stream or client is held.
        /// </summary>
        public async Task CloseAsync()
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                this.DeviceStream?.Close();
                this.DeviceStream = null;
                this.BluetoothHelper.DisposeBluetoothClient();

                await this.NorderelDevice.Disconnect();
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Returns the last resting ecg of the last intervention
        /// </summary>
        /// <exception cref="Exception">
        /// Exception is thrown if there was a problem retrieving the Ecg's for the Defibrillator
        /// </exception>
        public async Task<byte[]> GetLastRestingEcgAsync()
        {
            // Takes the last ECG in the order the device lists them, without sorting, and returns
            // it encoded in the SEMA3 format.
            var lastIntervention = await this.GetLastIntervention();
            var restingEcgs = await this.NorderelDevice.GetRestingEcgsAsync(lastIntervention.Id);
            var lastRestingEcg = restingEcgs.LastOrDefault();
            if (lastRestingEcg == null)
            {
                throw new Exception("No ecgs found");
            }

            return await this.NorderelDevice.GetRestingEcgAsync(lastRestingEcg, EcgFormat.SEMA3);
        }

        public async Task<PatientType> ReadPatientTypeAsync()
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                // Uses the intervention with the latest start time and throws when the device has
                // none.
                var lastIntervention = await this.GetLastIntervention();
                var patient = await this.NorderelDevice.GetPatientInfoAsync(lastIntervention.Id);

                return patient.Type;
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// GetLastIntervention and the trend reads that depend on it all start from this list.
        /// </summary>
        public async Task<ReadOnlyCollection<Intervention>> GetInterventionsAsync()
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                return await this.NorderelDevice.GetInterventionsAsync();
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// The id is passed straight through; any intervention id works.
        /// </summary>
        public async Task<ReadOnlyCollection<Event>> GetEventsAsync(string interventionId)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                return await this.NorderelDevice.GetEventsAsync(interventionId);
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Unlike GetTrendDatas, it returns the device result as it comes, without checking whether
        /// it is empty.
        /// </summary>
        public async Task<ReadOnlyCollection<TrendData>> GetTrendDataAsync(string interventionId)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                return await this.NorderelDevice.GetTrendDataAsync(interventionId);
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Returns the full patient record. ReadPatientTypeAsync reads only the type, and only for
        /// the last intervention.
        /// </summary>
        public async Task<Patient> GetPatientAsync(string interventionId)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                return await this.NorderelDevice.GetPatientInfoAsync(interventionId);
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Returns the device's own clock reading, which can differ from the host's clock.
        /// </summary>
        public async Task<DateTime> GetDateTimeAsync()
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                return await this.NorderelDevice.GetCurrentTimeAsync();
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        #endregion
    }

    #endregion
}
