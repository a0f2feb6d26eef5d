/*
 * Builds a summary PDF by handing a list of records, together with a fixed table of headers and
 * cell formatters, to an injected IPdfGenerator.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace JalbeVio.Wrapper.Defibrillators
{
    public class DefibrillatorSummary
    {
        private readonly List<SummaryRecord> _data;
        private readonly IPdfGenerator _pdfGenerator;

        /// <summary>
        /// Each header maps to a function that takes one display string from a
        /// SummaryRecordFormatter; for example, BP gives "120/80" when both pressures are set.
        /// </summary>
        private Dictionary<string, Func<SummaryRecordFormatter, string>> _headersWithCellFormatters =  new Dictionary<string, Func<SummaryRecordFormatter, string>>
        {
            {"Job N°", f => f.EmergencyCentralTripNumber},
            {"Report N°", f => f.ReportNumber},
            {"Date", f => f.Date},
            {"Time", f => f.Time},
            {"Pulse/min", f => f.Pulse},
            {"SpO2", f => f.OxygenSaturation},
            {"BP", f => f.BloodPressure},
            {"T°", f => f.Temperature},
            {"Type Event", f => f.EventType},
            {"Level Event", f => f.EventLevel}
        };

        public DefibrillatorSummary(List<SummaryRecord> data, IPdfGenerator pdfGenerator)
        {
            _data = data;
            _pdfGenerator = pdfGenerator;
        }

        /// <summary>
        /// Always returns success; an exception from the generator propagates to the caller and
        /// does not become a Fail result.
        /// </summary>
        public async Task<DefibrillatorResult<byte[]>> CreatePdf()
        {
            return DefibrillatorResult<byte[]>.Succeed(await _pdfGenerator.CreateDefibrillatorSummary(_data, _headersWithCellFormatters));
        }
    }
}
