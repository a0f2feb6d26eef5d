/*
 * HasFeature reports supported capabilities; ECG bytes, readings for a chosen moment, a summary
 * document and the device clock all come back wrapped in DefibrillatorResult.
 */
using System;
using System.Threading.Tasks;

namespace JalbeVio.Wrapper.Defibrillators
{
    public interface IDefibrillator
    {
        DefibrillatorPreference Device { get; }
        bool HasFeature(DefibrillatorFeatures feature);
        Task<DefibrillatorResult<byte[]>> GetEcg();
        Task<DefibrillatorResult<DefibrillatorData>> GetData(DefibrillatorMeasurementMoment moment);
        Task<DefibrillatorResult<byte[]>> GetSummary(string emergencyCentralTripNumber);
        Task<DefibrillatorResult<DateTime>> GetDateTime();
    }
}
