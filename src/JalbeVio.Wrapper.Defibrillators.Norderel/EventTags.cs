/*
 * Named integer event tags that NorderelDefibrillator compares against each device event's Tag
 * when building the summary table.
 */
namespace JalbeVio.Wrapper.Defibrillators.Norderel
{
    public class EventTags
    {
        public const int StartRecord = 0x5006;
        /// <summary>
        /// Audit and the three message tags are dropped from the summary. Tags that the summary
        /// switch does not list fall to its generic default row.
        /// </summary>
        public const int Audit = 0x500E;
        public const int Manual = 0x500F;
        public const int OperationMode = 0x5208;
        public const int AnalysisStart = 0x5242;
        public const int AnalysisResult = 0x5237;
        public const int AnalysisEnd = 0x52A4;
        public const int Charge = 0x5212;
        public const int Shock = 0x5213;
        public const int AedMessage = 0x52B0;
        public const int DefiMessage = 0x52B1;
        public const int DspMessage = 0x52B2;
        public const int ElectrodeFailureStart = 0x52A2;
        public const int ElectrodeFailureEnd = 0x52A3;
    }
}
