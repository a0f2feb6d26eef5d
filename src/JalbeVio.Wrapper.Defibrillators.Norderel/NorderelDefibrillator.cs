/*
 * Reads the most recent intervention from a Norderel device through INorderelDeviceWrapper and
 * turns it into results: resting ECG bytes, measurement data for a requested moment, a PDF
 * summary, and the device clock. Every public read runs its device calls inside
 * ConnectAndExecuteSafe. That method connects, runs the operation, and always attempts to close.
 * Any exception is converted into a failed DefibrillatorResult instead of propagating. The summary
 * path merges trend samples and events into one time-sorted list of SummaryRecord rows, then hands
 * it to DefibrillatorSummary and PdfGenerator. Feature support is a fixed map with no device
 * query.
 */
using JalbeVio.Wrapper.Defibrillators.Norderel.Events;
using JalbeVio.Wrapper.Defibrillators.Norderel.Helpers;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using Microsoft.AppCenter.Crashes;
using NLog;
using Norderel.SDK.Defigard.Touch7;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace JalbeVio.Wrapper.Defibrillators.Norderel
{
    public class NorderelDefibrillator : IDefibrillator
    {
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();
                
        public INorderelDeviceWrapper NorderelDeviceWrapper { get; private set; }
        public IPdfGenerator PdfGenerator { get; private set; }

        /// <summary>
        /// Every listed feature is true. A feature missing from this map is reported as unsupported
        /// by HasFeature.
        /// </summary>
        private Dictionary<DefibrillatorFeatures, bool> _featureMap = new Dictionary<DefibrillatorFeatures, bool>
        {
            {DefibrillatorFeatures.ECG, true},
            {DefibrillatorFeatures.BatteryPercentage, true },
            {DefibrillatorFeatures.Cpr, true },
            {DefibrillatorFeatures.Moments, true },
            {DefibrillatorFeatures.SerialNumber, true },
            {DefibrillatorFeatures.AnalysisResults, true },
            {DefibrillatorFeatures.LayPerson, true },
            {DefibrillatorFeatures.CprStats, true},
        };
        
        public NorderelDefibrillator(INorderelDeviceWrapper norderelDeviceWrapper, IPdfGenerator pdfGenerator)
        {
            using (new LoggingStopWatch(Logger, GetType().Name,
                System.Reflection.MethodBase.GetCurrentMethod().Name))
            {
                NorderelDeviceWrapper = norderelDeviceWrapper;
                PdfGenerator = pdfGenerator;
            }
        }

        public DefibrillatorPreference Device => DefibrillatorPreference.Norderel;

        private PadType MapNorderelPatientToPadType(Patient patient)
        {
            // A null patient yields PadType.Unknown instead of throwing.
            return patient != null ? MapNorderelPatientTypeToPadType(patient.Type) : PadType.Unknown;
        }

        private PadType MapNorderelPatientTypeToPadType(PatientType patientType)
        {
            switch (patientType)
            {
                case PatientType.Adult:
                    return PadType.Adult;
                case PatientType.Child:
                    return PadType.Child;
                case PatientType.Neonate:
                    return PadType.Neonate;
                // Unknown and any enum value not listed here both map to PadType.Unknown.
                case PatientType.Unknown:
                default:
                    return PadType.Unknown;
            }
        }

        /// <summary>
        /// Wraps one device operation in a connect/close pair, so callers get a Fail result instead
        /// of an exception. The operation runs while the connection is open. The stopwatch is
        /// stopped in finally, so its timing includes the close.
        /// </summary>
        private async Task<DefibrillatorResult<T>> ConnectAndExecuteSafe<T>(Func<Task<DefibrillatorResult<T>>> operation)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name,
                System.Reflection.MethodBase.GetCurrentMethod().Name);

            try
            {
                // Connecting inside the try means a connection failure also comes back as
                // Fail(e.Message).
                await NorderelDeviceWrapper.ConnectAsync();
                return await operation();

            }
            catch (Exception e)
            {
                Logger.Error(e);
                return DefibrillatorResult<T>.Fail(e.Message);
            }
            finally
            {
                // Close errors are caught here. An exception escaping finally would replace the
                // already computed return value or the original error.
                try
                {
                    await NorderelDeviceWrapper.CloseAsync();
                }
                catch (Exception closeException)
                {
                    Logger.Error(closeException);
                }

                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Picks the intervention with the latest StartTime. It does not connect itself; both
        /// callers run it inside ConnectAndExecuteSafe. An empty list throws instead of returning
        /// null, so the caller receives Fail with the message below.
        /// </summary>
        private async Task<Intervention> GetLastIntervention()
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name,
                System.Reflection.MethodBase.GetCurrentMethod().Name);
            
            try
            {
                var interventions = await NorderelDeviceWrapper.GetInterventionsAsync();
                // OrderByDescending is stable, so among interventions with equal StartTime the one
                // the device listed first wins.
                var intervention = interventions.OrderByDescending(i => i.StartTime).FirstOrDefault();

                if (intervention == null)
                {
                    throw new Exception("No interventions found on the machine");
                }

                return intervention;
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        public async Task<DefibrillatorResult<byte[]>> GetEcg()
        {
            // Passed to ConnectAndExecuteSafe, so the read gets the same connect, close and
            // error-to-Fail handling.
            async Task<DefibrillatorResult<byte[]>> ReadEcg()
            {
                var restingEcg = await NorderelDeviceWrapper.GetLastRestingEcgAsync();
                return DefibrillatorResult<byte[]>.Succeed(restingEcg);
            }

            return await ConnectAndExecuteSafe(ReadEcg);
        }

        public bool HasFeature(DefibrillatorFeatures feature)
        {
            return _featureMap.TryGetValue(feature, out var hasFeature) && hasFeature;
        }

        public async Task<DefibrillatorResult<DefibrillatorData>> GetData(DefibrillatorMeasurementMoment moment)
        {
            // Times the whole call, separately from the stopwatch inside ConnectAndExecuteSafe.
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name,
                System.Reflection.MethodBase.GetCurrentMethod().Name);
            
            try
            {
                return await ConnectAndExecuteSafe(async () =>
                {
                    var lastIntervention = await GetLastIntervention();
                    if (lastIntervention == null)
                    {
                        return DefibrillatorResult<DefibrillatorData>.Fail("No intervention found");
                    }

                    // Trend data and events are both fetched for the same intervention Id.
                    // DefibrillatorDataHelper combines them and selects the values for the
                    // requested moment.
                    var trendData = await NorderelDeviceWrapper.GetTrendDataAsync(lastIntervention.Id);
                    var norderelEvents = await NorderelDeviceWrapper.GetEventsAsync(lastIntervention.Id);

                    var helper = new DefibrillatorDataHelper(norderelEvents, trendData);
                    return DefibrillatorResult<DefibrillatorData>.Succeed(helper.GetData(moment));
                });
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        public async Task<DefibrillatorResult<byte[]>> GetSummary(string emergencyCentralTripNumber)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name,
                System.Reflection.MethodBase.GetCurrentMethod().Name);

            try
            {
                return await ConnectAndExecuteSafe(async () =>
                {
                    var intervention = await GetLastIntervention();
                    if (intervention == null)
                    {
                        return DefibrillatorResult<byte[]>.Fail("No intervention found");
                    }

                    // Summary data and PDF creation both run inside the open connection. A failure
                    // in either one becomes a Fail result.
                    var defibrillatorSummary = new DefibrillatorSummary(await GetSummaryData(emergencyCentralTripNumber, intervention), PdfGenerator);
                    return await defibrillatorSummary.CreatePdf();
                });
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Builds one row per trend sample and one per kept event, appends a total-duration row,
        /// and returns everything sorted by time.
        /// </summary>
        private async Task<List<SummaryRecord>> GetSummaryData(
            string emergencyCentralTripNumber, Intervention intervention)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name,
                System.Reflection.MethodBase.GetCurrentMethod().Name);

            try
            {
                var trendData = await NorderelDeviceWrapper.GetTrendDataAsync(intervention.Id);
                // Select is lazy: this projection runs only when trendRows is copied into a List
                // further down.
                var trendRows = trendData.Select(d =>
                {
                    // Each lookup takes the first record with that trend name. A missing name
                    // gives null through ?.Value.
                    var spO2 = d.TrendRecords.FirstOrDefault(r => r.TrendName == "SPO2")?.Value;
                    // spO2 pulse and hr are mixed up. If hr is 0 then take the spo2 pulse value.
                    var spO2Pulse = d.TrendRecords.FirstOrDefault(r => r.TrendName == "SPO2 Pulse")?.Value;
                    var hr = d.TrendRecords.FirstOrDefault(r => r.TrendName == "HR")?.Value;
                    // With HR 0 and SPO2 Pulse 72 the row shows 72. A missing HR is null, which
                    // does not equal 0, so the value stays null and does not fall back to the
                    // pulse.
                    var hrValue = hr == 0 ? spO2Pulse : hr;

                    var nibpSys = d.TrendRecords.FirstOrDefault(r => r.TrendName == "NIBP Sys")?.Value;
                    var nibpDia = d.TrendRecords.FirstOrDefault(r => r.TrendName == "NIBP Dia")?.Value;
                    var temp = d.TrendRecords.FirstOrDefault(r => r.TrendName == "Temperature 1")?.Value;

                    return new SummaryRecord(emergencyCentralTripNumber,
                        intervention.Id,
                        d.RecordTime,
                        nibpSys,
                        nibpDia,
                        spO2,
                        hrValue,
                        temp);
                });

                var eventRows = new List<SummaryRecord>();

                // Copied into a List so ForEach can be used on it.
                var events = new List<Event>(await NorderelDeviceWrapper.GetEventsAsync(intervention.Id));
                events.ForEach(e =>
                {
                    // The check skips building the debug string when debug logging is off.
                    if (Logger.IsDebugEnabled)
                    {
                        // The tag is written as four uppercase hex digits, e.g. Charge prints as
                        // 5212.
                        Logger.Debug(e.EventDefinition?.Name + " : " + e.Tag.ToString("X4"));
                    }
                    switch (e.Tag)
                    {
                        case EventTags.Manual:
                        {
                            eventRows.Add(new SummaryRecord(emergencyCentralTripNumber, intervention.Id,
                                e.EventTime, ManualEvent.GetName(e), ManualEvent.GetDescription(e)));
                            break;
                        }
                        case EventTags.Charge:
                        case EventTags.Shock:
                        {
                            // The Energy element's value becomes the description, e.g. 150 gives
                            // "150 J".
                            var energy = e.GetContentElement("Energy").Value.ToString();
                            eventRows.Add(new SummaryRecord(emergencyCentralTripNumber, intervention.Id,
                                e.EventTime, e.EventDefinition?.Name, $"{energy} J"));

                            break;
                        }
                        case EventTags.AnalysisResult:
                        {
                            // The State value is compared as a string. Values other than "0", "1"
                            // and "2" are kept as, e.g., "SPARE-5".
                            var state = e.GetContentElement("State").Value.ToString();
                            switch (state)
                            {
                                case "0":
                                    eventRows.Add(new SummaryRecord(emergencyCentralTripNumber, intervention.Id,
                                        e.EventTime, e.EventDefinition?.Name, "Shock not advised"));
                                    break;
                                case "1":
                                    eventRows.Add(new SummaryRecord(emergencyCentralTripNumber, intervention.Id,
                                        e.EventTime, e.EventDefinition?.Name, "Shock advised"));
                                    break;
                                case "2":
                                    eventRows.Add(new SummaryRecord(emergencyCentralTripNumber, intervention.Id,
                                        e.EventTime, e.EventDefinition?.Name, "Asystole"));
                                    break;
                                default:
                                    eventRows.Add(new SummaryRecord(emergencyCentralTripNumber, intervention.Id,
                                        e.EventTime, e.EventDefinition?.Name, $"SPARE-{state}"));
                                    break;
                            }
                            break;
                        }
                        // These four tags produce no summary row.
                        case EventTags.Audit:
                        case EventTags.AedMessage:
                        case EventTags.DefiMessage:
                        case EventTags.DspMessage:
                        {
                            // Ignore audit, aed msg, defi msg,  dsp msg;
                            break;
                        }
                        default:
                        {
                            // Without an event definition, the row's name falls back to the hex
                            // tag (e.g. "5006") and its description to an empty string.
                            eventRows.Add(new SummaryRecord(emergencyCentralTripNumber, intervention.Id,
                                e.EventTime, $"{e.EventDefinition?.Name ?? e.Tag.ToString("X4")}", $"{e.EventDefinition?.Description ?? string.Empty}"));
                            break;
                        }
                    }
                });

                // Trend rows come first and event rows follow. The final order is set by the sort
                // below.
                var summaryRecords = new List<SummaryRecord>(trendRows).Concat(eventRows).ToList();

                // An empty list is returned as is, with no duration row.
                if (summaryRecords.Count > 0)
                {
                    // Duration spans the earliest to the latest row. It is computed before the
                    // extra row is added, so that row's time is not included. With rows from
                    // 10:00:00 to 10:12:30 the text is "00:12:30".
                    var startTime = summaryRecords.Min(r => r.DateTime);
                    var stopTime = summaryRecords.Max(r => r.DateTime);
                    var duration = stopTime - startTime;
                    // Stamped 20 seconds past the last row, so the time sort always places it at
                    // the end.
                    var appendToMakeSureItIsLast = stopTime.AddSeconds(20);

                    summaryRecords.Add(new SummaryRecord(emergencyCentralTripNumber, intervention.Id,
                        appendToMakeSureItIsLast, "Total duration", duration.ToString()));

                    // OrderBy is stable, so rows with the same time keep trend-before-event order.
                    return summaryRecords.OrderBy(r => r.DateTime).ToList();
                }

                return summaryRecords;
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Reads the device clock through the same connect, close and error-to-Fail path as the
        /// other reads.
        /// </summary>
        public async Task<DefibrillatorResult<DateTime>> GetDateTime()
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name,
                System.Reflection.MethodBase.GetCurrentMethod().Name);
            
            async Task<DefibrillatorResult<DateTime>> ReadDateTime()
            {
                var dateTime = await NorderelDeviceWrapper.GetDateTimeAsync();
                return DefibrillatorResult<DateTime>.Succeed(dateTime);
            }

            try
            {
                return await ConnectAndExecuteSafe(ReadDateTime);
            }
            finally
            {
                stopWatch.Stop();
            }
        }
    }
}
