/*
 * Holds one set of defibrillator readings and counts; every property is nullable, so any value the
 * device did not supply stays null.
 */
namespace JalbeVio.Wrapper.Defibrillators
{
    public class DefibrillatorData
    {
        public int? RespirationFrequency { get; set; }
        public int? OxygenSaturation { get; set; }
        public double? Temperature { get; set; }
        public int? BloodPressureSystole { get; set; }
        public int? BloodPressureDiastole { get; set; }
        public double? OxygenPulse { get; set; }
        public double? HeartRate { get; set; }
        public int? NumberOfShocks { get; set; }
        public int? NumberOfROSC { get; set; }
    }
}
