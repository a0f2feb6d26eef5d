/*
 * Holds one row of the summary. All three constructors set the trip number, report id and time.
 * The other two then add either an event type and level or a set of vital measurements, so a row
 * built by one constructor leaves the other group null.
 */
using System;

namespace JalbeVio.Wrapper.Defibrillators
{
    public class SummaryRecord
    {
        public SummaryRecord(string emergencyCentralTripNumber, string id, DateTime dateTime)
        {
            EmergencyCentralTripNumber = emergencyCentralTripNumber;
            ReportNumber = id;
            DateTime = dateTime;
        }

        /// <summary>
        /// Event rows store the event time in DateTime and leave every measurement null.
        /// </summary>
        public SummaryRecord(string emergencyCentralTripNumber, string id, DateTime eventTime, string eventType, string eventLevel)
            :this(emergencyCentralTripNumber, id, eventTime)
        {
            EventType = eventType;
            EventLevel = eventLevel;
        }

        /// <summary>
        /// Measurement rows leave EventType and EventLevel null; spo2Pulse is stored as Pulse.
        /// </summary>
        public SummaryRecord(string emergencyCentralTripNumber, string id, DateTime recordTime, double? bpSys, double? bpDia, double? spo2, double? spo2Pulse, double? temperature )
            :this(emergencyCentralTripNumber, id, recordTime)
        {
            BloodPressureSys = bpSys;
            BloodPressureDia = bpDia;
            OxygenSaturation = spo2;
            Pulse = spo2Pulse;
            Temperature = temperature;
        }

        public string EmergencyCentralTripNumber { get; set; }
        public string ReportNumber { get; set; }
        public double? Pulse { get; set; }
        public double? OxygenSaturation { get; set; }
        public double? BloodPressureSys { get; set; }
        public double? BloodPressureDia { get; set; }
        public double? Temperature { get; set; }
        public DateTime DateTime { get; set; }
        public string EventType { get; set; }
        public string EventLevel { get; set; }
    }
}
