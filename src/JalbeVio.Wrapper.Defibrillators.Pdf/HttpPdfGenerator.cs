/*
 * Produces defibrillator summary PDF bytes by delegating to the remote summary service, sending
 * the records with the device id taken from the shared configuration.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace JalbeVio.Wrapper.Defibrillators.Pdf
{
    public class HttpPdfGenerator : IPdfGenerator
    {
        private IPdfGeneratorConfig _pdfGeneratorConfig = null;
        public HttpPdfGenerator(IPdfGeneratorConfig pdfGeneratorConfig)
        {
            _pdfGeneratorConfig = pdfGeneratorConfig;
        }
        public async Task<byte[]> CreateDefibrillatorSummary(IList<SummaryRecord> data, Dictionary<string, Func<SummaryRecordFormatter, string>> formatters)
        {
            var defibrillatorSummaryService = new DefibrillatorSummaryService(_pdfGeneratorConfig);
            var result = await defibrillatorSummaryService.GetSummary(_pdfGeneratorConfig.DeviceId, data);
            // A null service result, such as when offline, becomes a null byte array here.
            return result?.Value;
        }
    }
}
