/*
 * Declares a defibrillator preference setter and queries that return strings: measurement data for
 * a given moment, a summary for a trip number, and the date-time.
 */
using JalbeVio.Wrapper.Defibrillators;

namespace JalbeVio.Wrapper.Bridges
{
    public interface IDefibrilatorBridge
    {   void SetDefibrillatorPreference(DefibrillatorPreference defibrillatorPreference);

        string GetDefibrillatorData(DefibrillatorMeasurementMoment moment);

        string GetSummary(string emergencyCentralTripNumber);

        string GetDateTime();
    }
}
