/*
 * Builds a snapshot of vital signs and event counts for one measurement moment from an
 * intervention's events and trend records. GetData asks GetEventMoment for a cut-off event that
 * matches the moment. It then keeps only events at or before that event and takes the newest trend
 * record no later than it. Vitals are looked up by trend name in that single record. Shocks and
 * ROSC events are counted from the filtered events. Both collections are supplied at construction
 * and are only read afterwards.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using JalbeVio.Wrapper.Defibrillators.Norderel.Enums;
using JalbeVio.Wrapper.Defibrillators.Norderel.Events;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using Norderel.SDK.Defigard.Touch7;

namespace JalbeVio.Wrapper.Defibrillators.Norderel.Helpers
{
    public class DefibrillatorDataHelper
    {
        #region Declarations

        /// <summary>
        /// NLog Logger
        /// </summary>
        static readonly NLog.ILogger Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Every event of the intervention. GetData filters it by time but never replaces it.
        /// </summary>
        private readonly ReadOnlyCollection<Event> _allEvents;
        /// <summary>
        /// Trend records of the intervention. GetTrendData(Event) picks one of them for each call.
        /// </summary>
        private readonly ReadOnlyCollection<TrendData> _allDatas;

        #endregion

        #region - Constructor -

        public DefibrillatorDataHelper(ReadOnlyCollection<Event> allEvents, ReadOnlyCollection<TrendData> allDatas)
        {
            this._allEvents = allEvents;
            this._allDatas = allDatas;
        }

        #endregion

        #region - Public Methods -

        /// <summary>
        /// Returns null when the moment is not Latest and no matching custom event exists. For
        /// Latest, all events and the newest trend record are used.
        /// </summary>
        public DefibrillatorData GetData(DefibrillatorMeasurementMoment moment)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                DefibrillatorData result = null;

                var events = this._allEvents;

                Event momentEvent = null;
                // For Latest every event and the newest trend record are used, with no cut-off.
                if (moment != DefibrillatorMeasurementMoment.Latest)
                {
                    momentEvent = GetEventMoment(moment, this._allEvents);
                    if (momentEvent != null)
                    {
                        // Example: with a cut-off event at 10:05, a shock at 10:03 and one at
                        // 10:07, only the 10:03 shock is counted.
                        events = new ReadOnlyCollection<Event>(this._allEvents.Where(e => e.EventTime <= momentEvent.EventTime).ToList());
                    }
                }

                // When momentEvent is null, either because the moment is Latest or because no
                // event was found, the newest record overall is returned. In the second case the
                // result is discarded below.
                var trendData = GetTrendData(momentEvent);

                // Any vital whose trend name is absent from the chosen record stays null rather
                // than 0.
                if ((momentEvent != null) || (moment == DefibrillatorMeasurementMoment.Latest))
                {
                    result = new DefibrillatorData()
                    {
                        RespirationFrequency = GetTrendDataAsInt(trendData, TrendNames.Respiration),
                        OxygenSaturation = GetTrendDataAsInt(trendData, TrendNames.OxygenSaturation),
                        OxygenPulse = GetTrendData(trendData, TrendNames.OxygenSaturationPulse),
                        HeartRate = GetTrendData(trendData, TrendNames.HeartRate),
                        Temperature = GetTrendData(trendData, TrendNames.Temperature),
                        BloodPressureSystole = GetTrendDataAsInt(trendData, TrendNames.NonInvasiveBloodPressureSystole),
                        BloodPressureDiastole = GetTrendDataAsInt(trendData, TrendNames.NonInvasiveBloodPressureDiastole),
                        NumberOfShocks = CountEventData(events, EventTags.Shock),
                        NumberOfROSC = events.GetCustomEvents(CustomEvents.ROSC).Count()
                    };
                }

                return result;
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Returns 0 for a null list and counts events whose Tag equals the given number.
        /// </summary>
        private int CountEventData(ReadOnlyCollection<Event> eventData, int tagNumber)
        {
            if (eventData == null)
            {
                return 0;
            }
            return eventData.Where(e => e.Tag == tagNumber).Count();
        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest whole number and sends halves to the even
        /// neighbour, so 97.5 becomes 98 and 96.5 becomes 96.
        /// </summary>
        private int? GetTrendDataAsInt(TrendData trendData, string trendName)
        {
            var trendValue = GetTrendData(trendData, trendName);
            if (trendValue.HasValue)
            {
                return Convert.ToInt32(trendValue.Value);
            }

            return null;
        }

        /// <summary>
        /// Returns null when there is no record set, no record list, or no record whose name
        /// matches exactly with the same case; otherwise it returns the first match.
        /// </summary>
        private double? GetTrendData(TrendData trendData, string trendName)
        {
            if (trendData == null)
            {
                return null;
            }

            var records = trendData.TrendRecords;
            if (records == null)
            {
                return null;
            }

            return records.FirstOrDefault(r => r.TrendName == trendName)?.Value;
        }

        #endregion

        #region - Private Methods -

        /// <summary>
        /// Site arrival uses the earliest matching event, while site departure and destination
        /// arrival use the latest. Any other moment leaves the result null.
        /// </summary>
        private Event GetEventMoment(DefibrillatorMeasurementMoment moment, ReadOnlyCollection<Event> allEvents)
        {
            var stopWatch = new LoggingStopWatch(Logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                Event result = null;
                switch (moment)
                {
                    case DefibrillatorMeasurementMoment.Latest:
                        result = allEvents.OrderByDescending(e => e.EventTime).FirstOrDefault();
                        break;
                    case DefibrillatorMeasurementMoment.SiteArrival:
                        result = allEvents.GetCustomEvents(CustomEvents.SiteArrival).OrderBy(e => e.EventTime).FirstOrDefault();
                        break;
                    case DefibrillatorMeasurementMoment.SiteDeparture:
                        result = allEvents.GetCustomEvents(CustomEvents.SiteDeparture).OrderByDescending(e => e.EventTime).FirstOrDefault();
                        break;
                    case DefibrillatorMeasurementMoment.DestinationArrival:
                        result = allEvents.GetCustomEvents(CustomEvents.DestinationArrival).OrderByDescending(e => e.EventTime).FirstOrDefault();
                        break;
                }

                return result;
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Records stamped exactly at the cut-off time are included. If none are that early, the
        /// result is null and every vital is null.
        /// </summary>
        private TrendData GetTrendData(Event momentEvent)
        {
            var result = this._allDatas.AsQueryable();

            if (momentEvent != null)
            {
                result = result.Where(d => d.RecordTime <= momentEvent.EventTime);
            }

            return result.OrderByDescending(d => d.RecordTime).FirstOrDefault();
        }

        #endregion
    }
}
