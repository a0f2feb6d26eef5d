/*
 * Holds the trend names that DefibrillatorDataHelper compares exactly, with case, against the
 * names of trend records. ReadTrendValue lower-cases record names instead, so these mixed-case
 * values do not match there unless they are lower-cased first.
 */
namespace JalbeVio.Wrapper.Defibrillators.Norderel
{
    public class TrendNames
    {
        #region - Constants -

        public const string ATM = "ATM";
        public const string EndTidalCarbonDioxide = "ETCO2";
        public const string HeartRate = "HR";
        /// <summary>
        /// Only the first invasive pressure channel is named here.
        /// </summary>
        public const string InvasiveBloodPressureDiastole = "IBP1 Dia";
        public const string InvasiveBloodPressureMap = "IBP1 Map";
        public const string InvasiveBloodPressureSystole = "IBP1 Sys";
        /// <summary>
        /// Only the systolic and diastolic NIBP names are read by DefibrillatorDataHelper.
        /// </summary>
        public const string NonInvasiveBloodPressureDiastole = "NIBP Dia";
        public const string NonInvasiveBloodPressureMeanBloodPressure = "NIBP Map";
        public const string NonInvasiveBloodPressureSystole = "NIBP Sys";
        public const string OxygenSaturation = "SPO2";
        public const string OxygenSaturationCarbonMonoxide = "SPO2 SPCO";
        public const string OxygenSaturationMethemoglobin = "SPO2 SPMET";
        public const string OxygenSaturationPulse = "SPO2 Pulse";
        public const string Respiration = "Resp";
        /// <summary>
        /// Names the first temperature channel, which DefibrillatorDataHelper reads as the
        /// temperature.
        /// </summary>
        public const string Temperature = "Temperature 1";

        #endregion
    }
}
