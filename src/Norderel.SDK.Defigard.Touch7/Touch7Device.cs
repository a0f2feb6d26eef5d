/*
 * Drives one device over a request/reply message protocol: each public query sends a request
 * through SendMessageAsync and then awaits the reply with the matching message id through
 * WaitForMessage. Replies that arrive as chunked payloads are appended to a DataWriter until the
 * last chunk, then decoded and turned into events, trend rows or raw bytes. Trend formats are
 * fetched once and cached on the instance, because both trend queries and pushed trend messages
 * need them for scaling. Pushed wave, trend and event messages reach DispatchMessage and are
 * raised as .NET events. Event payload layouts come from a JSON file loaded into a static table
 * shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace Norderel.SDK.Defigard.Touch7
{
    public class Touch7Device : Device
    {
        /// <summary>
        /// Shared NLog logger for every instance; request methods use it for warnings on invalid
        /// input and for per-chunk debug traces.
        /// </summary>
        private static readonly NLog.ILogger Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Sends the time request and returns the device clock value carried in the reply; the
        /// reply is cast to the request's message type.
        /// </summary>
        public async Task<DateTime> GetCurrentTimeAsync()
        {
            var message = new Protocol.GetCurrentTimeMessage();
            await SendMessageAsync(message);
            var currentTimeMessage =
                (Protocol.GetCurrentTimeMessage)await WaitForMessage(Protocol.MessageId.GetCurrentTime);
            return currentTimeMessage.DeviceTime;
        }

        /// <summary>
        /// Copies the four identity fields of the reply into a Touch7Info; GetTrendDataFormatAsync
        /// calls this to learn the software version that decides scaling overrides.
        /// </summary>
        public async Task<Touch7Info> GetDeviceInfoAsync()
        {
            var message = new Protocol.GetDeviceInformationMessage();
            await SendMessageAsync(message);
            var responseMessage = (Protocol.GetDeviceInformationMessage)await WaitForMessage(Protocol.MessageId.GetDeviceInformation);
            return new Touch7Info(responseMessage.SerialNumber, responseMessage.DeviceName, responseMessage.VersionSoftware, responseMessage.VersionHardware);
        }

        /// <summary>
        /// Returns the interventions list of the reply wrapped read-only; callers can't change the
        /// list, but it is a wrapper over the message's own list.
        /// </summary>
        public async Task<ReadOnlyCollection<Intervention>> GetInterventionsAsync()
        {
            var message = new Protocol.GetInterventionsMessage();
            await SendMessageAsync(message);
            var interventionsMessage =
                (Protocol.GetInterventionsMessage)await WaitForMessage(Protocol.MessageId.GetInterventions);
            return interventionsMessage.Interventions.AsReadOnly();
        }

        /// <summary>
        /// Asks for the patient data of one intervention and returns the Patient object decoded
        /// from the reply.
        /// </summary>
        public async Task<Patient> GetPatientInfoAsync(string interventionId)
        {
            var message = new Protocol.GetPatientInformationMessage(interventionId);
            await SendMessageAsync(message);
            var patientMessage =
               (Protocol.GetPatientInformationMessage)await WaitForMessage(Protocol.MessageId.GetPatientInformation);
            return patientMessage.Patient;
        }

        /// <summary>
        /// The reply is awaited and discarded, so the task completes only after the device has
        /// answered; its content and status are not checked.
        /// </summary>
        public async Task SetPatientInfoAsync(Patient patientInfo)
        {
            var message = new Protocol.SetPatientInformationMessage(patientInfo);
            await SendMessageAsync(message);
            _ =
                (Protocol.SetPatientInformationMessage)await WaitForMessage(Protocol.MessageId.SetPatientInformation);
        }

        /// <summary>
        /// An empty or null id returns null without sending anything, so callers must handle a null
        /// collection as well as an empty one.
        /// </summary>
        public async Task<ReadOnlyCollection<RestingEcgInfo>> GetRestingEcgsAsync(string interventionId)
        {
            if (string.IsNullOrEmpty(interventionId))
            {
                Logger.Warn("Intervention id empty");
                return null;
            }

            var message = new Protocol.GetStoredEcgsMessage(interventionId);
            await SendMessageAsync(message);
            var storedEcgsMessage =
                (Protocol.GetStoredEcgsMessage)await WaitForMessage(Protocol.MessageId.GetStoredEcgs);
            return storedEcgsMessage.RestingEcgs.AsReadOnly();
        }

        /// <summary>
        /// Downloads one stored ECG in the requested format and returns the concatenated chunk
        /// bytes; a null ecgInfo or empty intervention id returns null with no request sent.
        /// </summary>
        public async Task<byte[]> GetRestingEcgAsync(RestingEcgInfo ecgInfo, EcgFormat format)
        {
            if (ecgInfo == null || string.IsNullOrEmpty(ecgInfo.InterventionId))
            {
                Logger.Warn("Invalid ecgInfo");
                return null;
            }

            var message = new Protocol.GetRestingEcgMessage(ecgInfo.InterventionId, ecgInfo.RecordingTime, format);
            await SendMessageAsync(message);
            // The writer collects every chunk in arrival order; the chunk offsets in the frame
            // header are only logged, not used to place data.
            using var writer = new Protocol.DataWriter();
            Protocol.GetRestingEcgMessage responseMessage = null;
            var i = 1;
            // Loops on replies until one reports IsLastChunk; a reply that is both first and last
            // ends the loop after one pass, so a single-chunk ECG works too.
            do
            {
                responseMessage =
                    (Protocol.GetRestingEcgMessage)await WaitForMessage(Protocol.MessageId.GetRestingEcg);
                writer.Write(responseMessage.DataChunk);
                Logger.Debug(
                    $"Received ECG data {i:D2} at offset {responseMessage.FrameHeader.ChunkOffset:D6} Size: {responseMessage.FrameHeader.ChunkLength :D4}/{responseMessage.DataChunk.Length}" +
                    $" ({responseMessage.FrameHeader.TotalLength:D6}). {responseMessage.IsFirstChunk} - {responseMessage.IsLastChunk}");
                i++;
            } while (!responseMessage.IsLastChunk);

            Logger.Debug($"Received data total size: {writer.Data.Length}");

            // Total size is whatever the chunks added up to, for example three chunks of 1000,
            // 1000 and 400 bytes give 2400.
            return writer.Data;
        }

        /// <summary>
        /// Get the SEMA events of an Intervention
        /// </summary>
        /// <param name="interventionId">The Intervention id</param>
        /// <returns>The events recorded for this intervention</returns>
        public async Task<ReadOnlyCollection<Event>> GetEventsAsync(string interventionId)
        {
            // Request and response share the SEMAEventDataMessage type; the response also carries
            // the intervention id and the time reference used to stamp events.
            var request = new Protocol.SEMAEventDataMessage(interventionId);
            await SendMessageAsync(request);
            using (var writer = new Protocol.DataWriter())
            {
                Protocol.SEMAEventDataMessage responseMessage;
                // Stops on a single-payload reply or on the last payload of a chunked series;
                // intermediate chunks only add bytes to the writer.
                do
                {
                    responseMessage = (Protocol.SEMAEventDataMessage) await WaitForMessage(Protocol.MessageId.SEMAEventData);
                    writer.Write(responseMessage.Payload);
                } while (!responseMessage.IsSinglePayload && !responseMessage.IsLastPayload);

                // Decoding happens only after all chunks are joined, since an event record may
                // span a chunk boundary.
                ReadOnlyCollection<Protocol.EventData> eventDatas = Protocol.SEMAEventDataMessage.DecodePayload(writer.Data, false);
                // Only the final reply's time reference is used; FormatEvents ignores its
                // interventionId argument.
                return FormatEvents(eventDatas, responseMessage.InterventionId, responseMessage.TimeReference);
            }
        }

        /// <summary>
        /// The request is built with a second argument of zero; the format cache is filled before
        /// sending, because FormatTrendData returns an empty list without it.
        /// </summary>
        public async Task<ReadOnlyCollection<TrendData>> GetTrendDataAsync(string interventionId)
        {
            var request = new Protocol.TrendDataMessage(interventionId, 0);
            await GetTrendDataFormatAsync();
            await SendMessageAsync(request);
            using (var writer = new Protocol.DataWriter())
            {
                Protocol.TrendDataMessage responseMessage;
                // Same chunk collection as for events: stop on a single payload or on the last
                // payload.
                do
                {
                    responseMessage = (Protocol.TrendDataMessage)await WaitForMessage(Protocol.MessageId.TrendData);
                    writer.Write(responseMessage.Payload);
                } while (!responseMessage.IsSinglePayload && !responseMessage.IsLastPayload);

                var trendValues = Protocol.TrendDataMessage.DecodePayload(writer.Data, false);
                // The last reply's start time and interval set the timestamp of each decoded row.
                return FormatTrendData(trendValues, responseMessage.InterventionId, responseMessage.DataTime, responseMessage.Interval);
            }
        }

        // The TrendFormats must be cached in the Touch7Device to be available for decoding Push Trend Data
        internal IReadOnlyCollection<TrendFormat> TrendFormats { get; set; } = null;

        /// <summary>
        /// Obtain the Trend format map from the device.
        /// </summary>
        /// <returns>The trend format map</returns>
        public async Task<IReadOnlyCollection<TrendFormat>> GetTrendDataFormatAsync()
        {
            // Cached after the first successful call, so later calls cost no device traffic; the
            // cache is never cleared in this class.
            if (TrendFormats != null)
            {
                return TrendFormats;
            }

            // Device info is queried first because the scaling corrections in EnrichTrendFormats
            // depend on the software version string.
            var deviceInfo = await GetDeviceInfoAsync();

            var request = new Protocol.TrendFormatMessage();
            await SendMessageAsync(request);
            var trendFormatMessage = (Protocol.TrendFormatMessage)await WaitForMessage(Protocol.MessageId.TrendFormat);
            TrendFormats = EnrichTrendFormats(trendFormatMessage, deviceInfo);
            return TrendFormats;
        }

        /// <summary>
        /// Add meta infos (name, unit) to trand formats.
        /// There are some deviatons between devices. This code is implemented to handle known cases.
        /// </summary>
        /// <param name="message">The TrendFormatMessage</param>
        /// <param name="deviceInfo">The device information</param>
        /// <returns>The trend formats</returns>
        internal IReadOnlyCollection<TrendFormat> EnrichTrendFormats(Protocol.TrendFormatMessage message, Touch7Info deviceInfo)
        {
            // Changes the TrendFormat objects of the message in place and returns that same list
            // read-only.
            foreach (var trendFormat in message.TrendFormats)
            {
                // Ids without an entry keep whatever name and unit the message already had.
                if (TREND_INFOS.ContainsKey(trendFormat.TrendId))
                {
                    trendFormat.TrendName = TREND_INFOS[trendFormat.TrendId].TrendName;
                    trendFormat.Unit = TREND_INFOS[trendFormat.TrendId].Unit;
                }

                // CSW-6021 remap wrong scaling in t7 soft0603
                if ((IsSoft06OrLater(deviceInfo.VersionSoftware) && (trendFormat.TrendId == (int)Protocol.MDTrends.SPO2SPO || trendFormat.TrendId == (int)Protocol.MDTrends.SPO2SPMET))
                    // and defigard physio t1 software 3.00
                    || (IsSoft07OrLater(deviceInfo.VersionSoftware) && trendFormat.TrendId == (int)Protocol.MDTrends.SPO2PLS))
                {
                    // With exponent -1 a raw value of 975 becomes 97.5 in FormatTrendData when the
                    // scale factor is 1.
                    trendFormat.ScaleExponent = -1;
                }
            }

            return message.TrendFormats.AsReadOnly();
        }

        /// <summary>
        /// Compares the first six characters ordinally, so "soft07-0803" is later than "soft06" and
        /// "soft05-…" is not; the string must have at least six characters or Substring throws.
        /// </summary>
        internal static bool IsSoft06OrLater(string versionSoftware)
        {
            // Softwares: soft06-0603 or soft06-0701 or soft07-0803
            return string.CompareOrdinal(versionSoftware.Substring(0, 6), "soft06") >= 0;
        }

        /// <summary>
        /// Same ordinal prefix test against "soft07"; "soft06-0701" returns false, "soft07-0803"
        /// returns true.
        /// </summary>
        internal static bool IsSoft07OrLater(string versionSoftware)
        {
            // Softwares: soft07-0803
            return string.CompareOrdinal(versionSoftware.Substring(0, 6), "soft07") >= 0;
        }

        /// <summary>
        /// Start publication of Trend Values
        /// </summary>
        /// <returns>The response status</returns>
        public async Task<ResponseStatus> StartPushTrendsAsync()
        {
            // Ensure Trend format cache is filled
            await GetTrendDataFormatAsync();
            // The boolean selects start or stop, the message id selects which stream; the device
            // answers with a PushRequest reply whose status is mapped.
            var message = new Protocol.PushRequestMessage(true, Protocol.MessageId.TrendData);
            await SendMessageAsync(message);
            var responseMessage = (Protocol.PushRequestMessage)await WaitForMessage(Protocol.MessageId.PushRequest);
            return MapResponseStatus(responseMessage.FrameHeader.ResponseStatus);
        }

        /// <summary>
        /// Stop publication of Trend Values
        /// </summary>
        /// <returns>The response status</returns>
        public async Task<ResponseStatus> StopPushTrendsAsync()
        {
            // Stopping trends does not touch the format cache; it stays valid for later pushes.
            var message = new Protocol.PushRequestMessage(false, Protocol.MessageId.TrendData);
            await SendMessageAsync(message);
            var responseMessage = (Protocol.PushRequestMessage)await WaitForMessage(Protocol.MessageId.PushRequest);
            return MapResponseStatus(responseMessage.FrameHeader.ResponseStatus);
        }

        /// <summary>
        /// Start publication of Events.
        /// The events will be dispachted to PushEvent.
        /// </summary>
        /// <returns>The response status</returns>
        public async Task<ResponseStatus> StartPushEventsAsync()
        {
            // Unlike trends, the event stream needs no preloaded cache, but FormatEvent decodes
            // content only for tags present in EVENT_DEFINITIONS.
            var message = new Protocol.PushRequestMessage(true, Protocol.MessageId.SEMAEventData);
            await SendMessageAsync(message);
            var responseMessage = (Protocol.PushRequestMessage)await WaitForMessage(Protocol.MessageId.PushRequest);
            return MapResponseStatus(responseMessage.FrameHeader.ResponseStatus);
        }

        /// <summary>
        /// Stop publication of Events
        /// </summary>
        /// <returns>The response status</returns>
        public async Task<ResponseStatus> StopPushEventsAsync()
        {
            // Stops the pushed event stream; the reply status is returned, not thrown.
            var message = new Protocol.PushRequestMessage(false, Protocol.MessageId.SEMAEventData);
            await SendMessageAsync(message);
            var responseMessage = (Protocol.PushRequestMessage)await WaitForMessage(Protocol.MessageId.PushRequest);
            return MapResponseStatus(responseMessage.FrameHeader.ResponseStatus);
        }

        /// <summary>
        /// Start publication of Wave Data.
        /// The wave values will be dispactched to PushWaveData.
        /// </summary>
        /// <returns>The response status</returns>
        public async Task<ResponseStatus> StartPushWaveDataAsync()
        {
            // Wave data is passed through without formatting, so no cache is needed before
            // starting.
            var message = new Protocol.PushRequestMessage(true, Protocol.MessageId.WaveData);
            await SendMessageAsync(message);
            var responseMessage = (Protocol.PushRequestMessage)await WaitForMessage(Protocol.MessageId.PushRequest);
            return MapResponseStatus(responseMessage.FrameHeader.ResponseStatus);
        }

        /// <summary>
        /// Stop publication of Wave Data
        /// </summary>
        /// <returns>The response status</returns>
        public async Task<ResponseStatus> StopPushWaveDataAsync()
        {
            // Stops the pushed wave stream and reports the device's status.
            var message = new Protocol.PushRequestMessage(false, Protocol.MessageId.WaveData);
            await SendMessageAsync(message);
            var responseMessage = (Protocol.PushRequestMessage)await WaitForMessage(Protocol.MessageId.PushRequest);
            return MapResponseStatus(responseMessage.FrameHeader.ResponseStatus);
        }

        /// <summary>
        /// Raised from DispatchWaveDataMessage for every wave message that reaches it.
        /// </summary>
        public event EventHandler<PushWaveDataEventArgs> PushWaveData;

        /// <summary>
        /// Raised once per decoded trend row of a pushed trend message.
        /// </summary>
        public event EventHandler<PushTrendsEventArgs> PushTrends;

        /// <summary>
        /// Raised once per event in a pushed single-payload event message.
        /// </summary>
        public event EventHandler<PushEventEventArgs> PushEvent;

        public const string TOUCH7_SERVICE_UUID = "12d60001-5e68-479b-bcb8-ff882f9f70b6";
        public const string TOUCH7_DEVICE_NAME_PREFIX = "Norderel T7";

        /// <summary>
        /// Static, so one table serves every device; InitEventDefinitions rebuilds it and
        /// FormatEvent reads it by tag.
        /// </summary>
        internal static readonly Dictionary<int, EventDefinition> EVENT_DEFINITIONS = new Dictionary<int, EventDefinition>();

        public ReadOnlyDictionary<int, EventDefinition> EventDefinitions { get; private set; }

        /// <summary>
        /// Maps a trend id to the display name and unit applied by EnrichTrendFormats.
        /// </summary>
        private static readonly Dictionary<int, Protocol.TrendInformation> TREND_INFOS = new Dictionary<int, Protocol.TrendInformation>()
        {
            // Heart Rate
            {(int)Protocol.MDTrends.ECGHRAVGDISP, new Protocol.TrendInformation((int)Protocol.MDTrends.ECGHRAVGDISP, "HR", "bpm") },
            // OSAT %
            {(int)Protocol.MDTrends.SPO2PLS, new Protocol.TrendInformation((int)Protocol.MDTrends.SPO2PLS, "SPO2", "%") },
            // Pulse
            {(int)Protocol.MDTrends.SPO2PPG, new Protocol.TrendInformation((int)Protocol.MDTrends.SPO2PPG, "SPO2 Pulse", "bpm") },
            //NIBP
            {(int)Protocol.MDTrends.NIBPSYS, new Protocol.TrendInformation((int)Protocol.MDTrends.NIBPSYS, "NIBP Sys", "mmHg") },
            {(int)Protocol.MDTrends.NIBPMAP, new Protocol.TrendInformation((int)Protocol.MDTrends.NIBPMAP, "NIBP Map", "mmHg") },
            {(int)Protocol.MDTrends.NIBPDIA, new Protocol.TrendInformation((int)Protocol.MDTrends.NIBPDIA, "NIBP Dia", "mmHg") },
            // Temperature
            {(int)Protocol.MDTrends.T1AVG, new Protocol.TrendInformation((int)Protocol.MDTrends.T1AVG, "Temperature 1", "°C") },
            // IBP
            {(int)Protocol.MDTrends.IBP1SYS, new Protocol.TrendInformation((int)Protocol.MDTrends.IBP1SYS, "IBP1 Sys", "mmHg") },
            {(int)Protocol.MDTrends.IBP1MAP, new Protocol.TrendInformation((int)Protocol.MDTrends.IBP1MAP, "IBP1 Map", "mmHg") },
            {(int)Protocol.MDTrends.IBP1DIA, new Protocol.TrendInformation((int)Protocol.MDTrends.IBP1DIA, "IBP1 Dia", "mmHg") },
            // Resp
            {(int)Protocol.MDTrends.RSPRATETRACE, new Protocol.TrendInformation((int)Protocol.MDTrends.RSPRATETRACE, "Resp", "bpm") },
            // CO2
            {(int)Protocol.MDTrends.CO2AWET, new Protocol.TrendInformation((int)Protocol.MDTrends.CO2AWET, "ETCO2", "mmHg") },
            {(int)Protocol.MDTrends.CO2ATM, new Protocol.TrendInformation((int)Protocol.MDTrends.CO2ATM, "ATM", "mmHg") },
            // COHb (Carbon Monoxide Hemoglobin, also called carboxyhemoglobin)
            {(int)Protocol.MDTrends.SPO2SPO, new Protocol.TrendInformation((int)Protocol.MDTrends.SPO2SPO, "SPO2 SPCO", "%") },
            // METHb (Methemoglobin)
            {(int)Protocol.MDTrends.SPO2SPMET, new Protocol.TrendInformation((int)Protocol.MDTrends.SPO2SPMET, "SPO2 SPMET", "%") }
        };

        /// <summary>
        /// Format the trend values
        /// </summary>
        internal ReadOnlyCollection<TrendData> FormatTrendData(List<Protocol.TrendValue> values, string messageInterventionId, DateTime messageDataTime, int messageInterval)
        {
            // Without cached formats the values can't be split into rows, so an empty collection
            // is returned instead of throwing.
            if (TrendFormats == null || TrendFormats.Count == 0)
            {
                Logger.Error($"Trend formats must be cached in {nameof(Touch7Device)} to format trend data.");
                return new ReadOnlyCollection<TrendData>(new List<TrendData>());
            }

            // The flat value list must hold a whole number of rows: 6 values with 3 formats give 2
            // rows, 7 values are rejected.
            if (values.Count % TrendFormats.Count != 0)
            {
                Logger.Error($"Inconsistent number of TrendValues {values.Count} cannot be divided by number of Trend formats {TrendFormats.Count}");
                return new ReadOnlyCollection<TrendData>(new List<TrendData>());
            }

            // Values are laid out row by row, each row holding one value per format in format
            // order.
            var trendDataCount = values.Count / TrendFormats.Count;

            var trendDataList = new List<TrendData>(trendDataCount);
            var dataTime = messageDataTime;
            var trendValuesIndex = 0;

            // Row i gets time messageDataTime + i × interval ms; with 1000 ms the second row is
            // one second after the first.
            for (var index = 0; index < trendDataCount; index++)
            {
                var trendData = new TrendData()
                {
                    InterventionId = messageInterventionId,
                    RecordTime =  dataTime,
                    TrendRecords = new List<TrendRecord>(TrendFormats.Count)
                };

                foreach (var trendFormat in TrendFormats)
                {
                    trendData.TrendRecords.Add(new TrendRecord()
                    {
                        TrendId = trendFormat.TrendId,
                        DeviceValue = values[trendValuesIndex].Value,
                        Value = trendFormat.ScaleFactor * values[trendValuesIndex].Value * Math.Pow(10, trendFormat.ScaleExponent),
                        Status = values[trendValuesIndex].Status,
                        TrendName = trendFormat.TrendName,
                        Unit = trendFormat.Unit
                    });
                    // The running index walks the flat list across rows, so row 1 starts at index
                    // TrendFormats.Count.
                    trendValuesIndex++;
                }

                trendDataList.Add(trendData);
                dataTime = dataTime.AddMilliseconds(messageInterval);
            }

            return trendDataList.AsReadOnly();
        }

        /// <summary>
        /// Formats each decoded event against the same time reference and keeps their order.
        /// </summary>
        private ReadOnlyCollection<Event> FormatEvents(ReadOnlyCollection<Protocol.EventData> eventDatas, string interventionId, DateTime timeReference)
        {
            var events = new List<Event>();
            foreach (var eventData in eventDatas)
            {
                events.Add(FormatEvent(eventData, timeReference));
            }

            return events.AsReadOnly();
        }

        /// <summary>
        /// Builds an Event with raw payload and absolute time, then decodes the payload into named
        /// elements when the tag has a loaded definition.
        /// </summary>
        internal Event FormatEvent(Protocol.EventData eventData, DateTime timeReference)
        {
            var formattedEvent = new Event()
            {
                Tag = eventData.Id,
                Payload = eventData.Payload,
                EventTime = timeReference.AddMilliseconds(eventData.TimeStamp)
            };

            // Events whose tag is unknown are returned with tag, payload and time only;
            // EventDefinition and ContentElements stay unset.
            if (Touch7Device.EVENT_DEFINITIONS.ContainsKey(formattedEvent.Tag))
            {
                var eventDefintion = Touch7Device.EVENT_DEFINITIONS[formattedEvent.Tag];

                var contentElements = new List<EventContentElement>(eventDefintion.ContentDefinitions.Count);
                using (var reader = new Protocol.DataReader(formattedEvent.Payload))
                {
                    // Fields are read sequentially in definition order, so each one's size
                    // determines where the next begins.
                    foreach (var contentDefinition in eventDefintion.ContentDefinitions)
                    {
                        object content;
                        switch (contentDefinition.DataType)
                        {
                            case EventPayloadDataType.Int8:
                                // Int8 is read as an unsigned byte.
                                content = reader.ReadByte();
                                break;

                            case EventPayloadDataType.Int16:
                                content = reader.ReadInt16();
                                break;

                            case EventPayloadDataType.Int32:
                                content = reader.ReadInt32();
                                break;

                            case EventPayloadDataType.String:
                                // String takes all remaining payload bytes, so it only works as
                                // the last field of a definition.
                                content = Encoding.UTF8.GetString(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
                                break;

                            case EventPayloadDataType.StringDate:
                                // Fixed-width ASCII fields: 8 bytes for a date string, 6 for a
                                // time string.
                                content = Encoding.ASCII.GetString(reader.ReadBytes(8));
                                break;

                            case EventPayloadDataType.StringTime:
                                content = Encoding.ASCII.GetString(reader.ReadBytes(6));
                                break;

                            default:
                                Logger.Error($"Unhandled event content type {contentDefinition.DataType} while parsing event data.");
                                // An unhandled type reads nothing, so fields after it start at the
                                // same stream position.
                                content = null;
                                break;
                        }

                        contentElements.Add(new EventContentElement(contentDefinition.Name, contentDefinition.DataType, content));
                    }
                }

                formattedEvent.EventDefinition = eventDefintion;
                formattedEvent.ContentElements = contentElements.AsReadOnly();
            }

            return formattedEvent;
        }

        /// <summary>
        /// Translates the device's frame status code into the public ResponseStatus; unknown codes
        /// become GeneralError.
        /// </summary>
        internal ResponseStatus MapResponseStatus(Protocol.E_epcr_frame_rep_stat deviceResponseStatus)
        {
            switch (deviceResponseStatus)
            {
                case Protocol.E_epcr_frame_rep_stat.EPCR_F_RS_SUCCESS:
                    return ResponseStatus.Success;

                case Protocol.E_epcr_frame_rep_stat.EPCR_F_RS_GENERAL_ERROR:
                    return ResponseStatus.GeneralError;

                case Protocol.E_epcr_frame_rep_stat.EPCR_F_RS_BUSY:
                    return ResponseStatus.Busy;

                case Protocol.E_epcr_frame_rep_stat.EPCR_F_RS_OUTOFRANGE:
                    return ResponseStatus.OutOfRange;

                case Protocol.E_epcr_frame_rep_stat.EPCR_F_RS_REQ_AGAIN:
                    return ResponseStatus.RetryRequest;

                case Protocol.E_epcr_frame_rep_stat.EPCR_F_RS_UNSUPPORTED_PARAM:
                    return ResponseStatus.UnsupportedParam;

                case Protocol.E_epcr_frame_rep_stat.EPCR_F_RS_UNSUP_REQ:
                    return ResponseStatus.UnsupportedRequest;

                default:
                    return ResponseStatus.GeneralError;
            }
        }

        /// <summary>
        /// The base class gets the message first; only messages it doesn't claim are routed to the
        /// push handlers here, and false means nobody here handled it.
        /// </summary>
        internal override bool DispatchMessage(Protocol.DefigardMessage message)
        {
            if (base.DispatchMessage(message))
                return true;
            switch (message.MessageId)
            {
                case Protocol.MessageId.TrendData:
                    return DispatchTrendDataMessage((Protocol.TrendDataMessage)message);

                case Protocol.MessageId.SEMAEventData:
                    return DispatchEventDataMessage((Protocol.SEMAEventDataMessage)message);

                case Protocol.MessageId.WaveData:
                    return DispatchWaveDataMessage((Protocol.WaveDataMessage)message);

                default:
                    return false;
            }
        }

        private bool DispatchWaveDataMessage(Protocol.WaveDataMessage message)
        {
            PushWaveData?.Invoke(this, new PushWaveDataEventArgs(message.WaveData));
            return true;
        }

        private bool DispatchTrendDataMessage(Protocol.TrendDataMessage message)
        {
            // Non-pushed trend messages are answers to GetTrendDataAsync and are left unhandled
            // here.
            if (!message.IsPushed)
                return false;
            // Decoded with true here and with false in GetTrendDataAsync; formatting needs the
            // cache that StartPushTrendsAsync fills first.
            var trendValues = Protocol.TrendDataMessage.DecodePayload(message.Payload, true);
            // FormatTrendData returns an empty list on error or an empty response should never happen anyway.
            foreach (var trendData in FormatTrendData(trendValues, message.InterventionId, message.DataTime, message.Interval))
            {
                PushTrends?.Invoke(this, new PushTrendsEventArgs(trendData));
            }
            return true;
        }

        private bool DispatchEventDataMessage(Protocol.SEMAEventDataMessage message)
        {
            if (!message.IsPushed)
                return false;
            // Only single-payload pushes are decoded; chunked ones are logged and reported as
            // handled so they go no further.
            if (message.FrameHeader.FrameInfo.PayloadType != Protocol.E_epcr_frame_info_payload_type.EPCR_FI_PT_SINGLE)
            {
                Logger.Warn("Chunked EventData push messages not supported. Ignoring message.");
                return true;
            }

            var eventDatas = Protocol.SEMAEventDataMessage.DecodePayload(message.Payload, true);
            foreach (var eventData in eventDatas)
            {
                PushEvent?.Invoke(this, new PushEventEventArgs(
                    FormatEvent(eventData, DateTime.Now.AddMilliseconds(-eventData.TimeStamp))));
            }
            return true;
        }

        /// <summary>
        /// Loads an EventFormatDefinition for Touch7 and performs variable assignments in the proper format.
        /// </summary>
        internal static EventFormatDefinition LoadEventFormatDefinition(string filename)
        {
            // Reads the JSON file into definitions; missing properties, bad hex tags or unknown
            // data type names throw, and the caller catches them.
            var eventFormatDefinition = new EventFormatDefinition();

            var options = new System.Text.Json.JsonDocumentOptions
            {
                CommentHandling = System.Text.Json.JsonCommentHandling.Skip,
                AllowTrailingCommas = true
            };

            using (var document = System.Text.Json.JsonDocument.Parse(File.ReadAllText(filename), options))
            {
                var root = document.RootElement;
                var eventDefinitions = root.GetProperty("EventDefinitions");
                foreach (var eventDefinition in eventDefinitions.EnumerateArray())
                {
                    // Tags are hex strings with an optional prefix, so "0x1A" and "1A" both become
                    // 26.
                    var sTag = eventDefinition.GetProperty("Tag").GetString();
                    if (sTag.StartsWith("0x"))
                    {
                        sTag = sTag.Substring(2);
                    }
                    var tag = Convert.ToInt32(sTag, 16);
                    var name = eventDefinition.GetProperty("Name").GetString();
                    var description = eventDefinition.GetProperty("Description").GetString();
                    var parsedDefinition = new EventDefinition(tag, name, description);
                    var contentDefinitions = eventDefinition.GetProperty("ContentDefinitions");
                    foreach (var contentDefinition in contentDefinitions.EnumerateArray())
                    {
                        var cName = contentDefinition.GetProperty("Name").GetString();
                        var cDescription = contentDefinition.GetProperty("Description").GetString();
                        // Enum.Parse is case-sensitive, so DataType must match an
                        // EventPayloadDataType member name exactly.
                        var cDataType = (EventPayloadDataType)Enum.Parse(typeof(EventPayloadDataType),
                            contentDefinition.GetProperty("DataType").GetString());
                        // Content definitions keep file order, which is the byte order FormatEvent
                        // reads them in.
                        parsedDefinition.ContentDefinitions.Add(new EventContentDefinition(cName, cDescription, cDataType));
                    }

                    eventFormatDefinition.EventDefinitions.Add(parsedDefinition);
                }
            }

            return eventFormatDefinition;
        }

        /// <summary>
        /// Replaces the shared definitions table from a file and reports success instead of
        /// throwing.
        /// </summary>
        public static bool InitEventDefinitions(string eventDefinitionsFileName)
        {
            try
            {
                var eventFormatDefinition =
                    Touch7Device.LoadEventFormatDefinition(eventDefinitionsFileName);
                // Clearing comes after the file is fully parsed, so a parse failure leaves the
                // previous table intact.
                EVENT_DEFINITIONS.Clear();
                foreach (var eventDefinition in eventFormatDefinition.EventDefinitions)
                {
                    // A duplicate tag makes Add throw; the catch returns false and the table keeps
                    // the entries added before it.
                    EVENT_DEFINITIONS.Add(eventDefinition.Tag, eventDefinition);
                }
            }
            catch (Exception e)
            {
                Logger.Error("Could not load the event definitions.", e);
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Carries one formatted trend row to PushTrends handlers.
    /// </summary>
    public class PushTrendsEventArgs : EventArgs
    {
        public TrendData TrendData { get; private set; }

        public PushTrendsEventArgs(TrendData trendData)
        {
            this.TrendData = trendData;
        }
    }

    /// <summary>
    /// Carries one formatted event to PushEvent handlers.
    /// </summary>
    public class PushEventEventArgs : EventArgs
    {
        public PushEventEventArgs(Event theEvent)
        {
            this.Event = theEvent;
        }

        public Event Event { get; private set; }
    }

    /// <summary>
    /// Carries the wave data of one pushed message to PushWaveData handlers.
    /// </summary>
    public class PushWaveDataEventArgs : EventArgs
    {
        public PushWaveDataEventArgs(WaveData waveData)
        {
            this.WaveData = waveData;
        }

        public WaveData WaveData { get; }
    }

    /// <summary>
    /// Identity and version strings of a device; VersionSoftware decides the scaling overrides in
    /// EnrichTrendFormats.
    /// </summary>
    public class Touch7Info
    {
        public string SerialNumber { get; private set; }
        public string Name { get; private set; }
        public string VersionSoftware { get; private set; }
        public string VersionHardware { get; private set; }

        public Touch7Info(string serialNumber, string name, string versionSoftware, string versionHardware)
        {
            SerialNumber = serialNumber;
            Name = name;
            VersionSoftware = versionSoftware;
            VersionHardware = versionHardware;
        }
    }

    /// <summary>
    /// One timestamped row of trend values, one record per cached trend format.
    /// </summary>
    public class TrendData
    {
        /// <summary>
        /// Intervention ID (this prefix exists in DefibLink)
        /// </summary>
        public string InterventionId { get; internal set; }

        /// <summary>
        /// Timestamp of the measurement
        /// </summary>
        public DateTime RecordTime { get; internal set; }

        /// <summary>
        /// Trend Values
        /// </summary>
        public List<TrendRecord> TrendRecords { get; internal set; }
    }

    /// <summary>
    /// Describes how to scale one trend's raw values; name and unit are filled in after decoding.
    /// </summary>
    public class TrendFormat
    {
        public TrendFormat(int trendId, int scaleExponent, int scaleFactor)
        {
            TrendId = trendId;
            ScaleExponent = scaleExponent;
            ScaleFactor = scaleFactor;
        }

        public int TrendId
        {
            get;
            private set;
        }

        /// <summary>
        /// Internal setter so EnrichTrendFormats can override the exponent the device reported.
        /// </summary>
        public int ScaleExponent
        {
            get;
            internal set;
        }

        public int ScaleFactor
        {
            get;
            private set;
        }

        public string TrendName
        {
            get;
            set;
        }

        public string Unit
        {
            get;
            set;
        }
    }

    /// <summary>
    /// One trend value in a row: DeviceValue is the raw integer, Value the scaled result.
    /// </summary>
    public class TrendRecord
    {
        public int TrendId { get; internal set; }

        public string TrendName { get; internal set; }

        public double Value { get; internal set; }

        public int DeviceValue { get; internal set; }

        public string Unit { get; internal set; }

        public TrendStatus Status { get; internal set; }
    }
}
