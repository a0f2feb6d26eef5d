/*
 * Per-sample wave status, 0 to 4; WaveDataMessage casts each status byte to it.
 */
namespace Norderel.SDK.Defigard.Touch7
{
    public enum WaveSampleStatus
    {
        Ok = 0,
        InvalidData = 1,
        SensorOff = 2,
        SignalOff = 3,
        SignalWeak = 4
    }
}
