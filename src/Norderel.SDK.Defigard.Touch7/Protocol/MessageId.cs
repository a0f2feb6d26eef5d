/*
 * Message identifiers with explicit hex codes; message classes pass one to their base constructor,
 * as TrendDataMessage does with TrendData and TrendFormatMessage with TrendFormat.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    public enum MessageId
    {
        Hello = 0x12,
        PushRequest = 0x30,
        GetCurrentTime = 0x1001,
        GetInterventions = 0x1102,
        TrendFormat = 0x1131,
        TrendData = 0x1132,
        SetPatientInformation = 0x1141,
        GetPatientInformation = 0x1142,
        SEMAEventData = 0x1162,
        GetStoredEcgs = 0x1175,
        GetRestingEcg = 0x1176,
        WaveData = 0x1220,
        GetDeviceInformation = 0x1500
    }
}
