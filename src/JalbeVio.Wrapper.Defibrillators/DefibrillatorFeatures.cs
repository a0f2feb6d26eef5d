/*
 * Capabilities a caller can query through IDefibrillator.HasFeature.
 */
namespace JalbeVio.Wrapper.Defibrillators
{
    public enum DefibrillatorFeatures
    {
        /// <summary>
        /// Starting at 1 means zero, the default value, matches no named member.
        /// </summary>
        BloodPressure = 1,
        ECG,
        PadType,
        PatientData,
        Pulse,
        Temperature,
        OxygenSaturation,
        Respiration,
        Summary,
        BatteryPercentage,
        Cpr,
        Moments,
        SerialNumber,
        AnalysisResults,
        LayPerson,
        CprStats
    }
}
