/*
 * Turns summary records into PDF bytes; dictionary keys are headers, and values produce each
 * record's cell text.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace JalbeVio.Wrapper.Defibrillators
{
    public interface IPdfGenerator
    {
        Task<byte[]> CreateDefibrillatorSummary(IList<SummaryRecord> data, Dictionary<string, Func<SummaryRecordFormatter, string>> formatters);
    }
}
