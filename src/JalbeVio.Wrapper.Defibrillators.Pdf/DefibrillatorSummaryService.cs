/*
 * Posts a device id and its summary records to the defibrillator summary endpoint under the
 * configured PDF API URL. It returns the response as a value model, and skips the request when the
 * device is known to be offline.
 */
using JalbeVio.Wrapper.HttpClients.Models;
using JalbeVio.Wrapper.HttpClients.Services;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace JalbeVio.Wrapper.Defibrillators.Pdf
{
    public class DefibrillatorSummaryService : HttpService
    {
        private IPdfGeneratorConfig _pdfGeneratorConfig = null;
        public DefibrillatorSummaryService(IPdfGeneratorConfig pdfGeneratorConfig)
            : base($"{pdfGeneratorConfig.ApiUrl}/api/ambulanceReports/devices/defibrillator/summary")
        {
            _pdfGeneratorConfig = pdfGeneratorConfig;
        }

        public async Task<ValueModel<byte[]>> GetSummary(string deviceId, IList<SummaryRecord> data)
        {
            // If connectivity can't be checked, the request is still made; only a known offline
            // state returns null instead of throwing.
            if (CrossConnectivity.IsSupported && !CrossConnectivity.Current.IsConnected)
            {
                return null;
            }

            var body = new SummaryRecordModel()
            {
                DeviceId = deviceId,
                Data = data
            };
            return await HttpPost<SummaryRecordModel, ValueModel<byte[]>>(body);
        }
    }
}
