using System;

namespace Norderel.SDK.Defigard.Touch7
{
    /// <summary>
    /// Bits can combine; 0x20 is not defined here.
    /// </summary>
    [Flags]
    public enum TrendStatus
    {
        Ok = 0x01,              //!< data are valid
        InvalidData = 0x02,     //!< data are not valid
        SensorOff = 0x04,       //!< sensor is off
        SignalOff = 0x08,       //!< signal is off
        SignalWeak = 0x10,      //!< signal is weak
        FromPreviousMeasurement = 0x40
    }
}
