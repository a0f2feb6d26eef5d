/*
 * Presents a SummaryRecord's fields as display strings for the PDF table, turning each missing
 * value into an empty string.
 */
namespace JalbeVio.Wrapper.Defibrillators
{
    public class SummaryRecordFormatter
    {
        private readonly SummaryRecord _record;

        public string EmergencyCentralTripNumber => _record.EmergencyCentralTripNumber;
        public string ReportNumber => _record.ReportNumber;

        /// <summary>
        /// Both use fixed patterns: two-digit day, month and year, and a 24-hour clock.
        /// </summary>
        public string Date => _record.DateTime.ToString("dd-MM-yy");
        public string Time => _record.DateTime.ToString("HH:mm:ss");
        public string Pulse => _record.Pulse?.ToString() ?? "";
        /// <summary>
        /// For example, 97 becomes "97 %".
        /// </summary>
        public string OxygenSaturation => _record.OxygenSaturation is null ? "" : $"{_record.OxygenSaturation} %";
        /// <summary>
        /// Shown only when both values exist, e.g. 120 and 80 give "120/80"; if either is missing,
        /// the result is "".
        /// </summary>
        public string BloodPressure => _record.BloodPressureSys is null || _record.BloodPressureDia is null ? "" : $"{_record.BloodPressureSys}/{_record.BloodPressureDia}";
        public string Temperature => _record.Temperature?.ToString() ?? "";
        public string EventType => _record.EventType ?? "";
        public string EventLevel => _record.EventLevel ?? "";

        public SummaryRecordFormatter(SummaryRecord record)
        {
            _record = record;
        }
    }
}
