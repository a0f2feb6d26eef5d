/*
 * Request body pairing a device id with the summary records to render.
 */
using System.Collections.Generic;

namespace JalbeVio.Wrapper.Defibrillators.Pdf
{
    public class SummaryRecordModel
    {
        public string DeviceId { get; set; }
        public IList<SummaryRecord> Data { get; set; }
    }
}
