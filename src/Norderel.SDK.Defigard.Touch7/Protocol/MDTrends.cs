namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    /// <summary>
    /// Trend ids as the device sends them in the trend format; only the trends the SDK names.
    /// </summary>
    internal enum MDTrends
    {
        ECGHRAVGDISP = 0x0101,  //!< heart rate
        SPO2PLS = 0x0201,       //!< oxygen saturation
        SPO2PPG = 0x0202,       //!< pulse from the plethysmogram
        SPO2SPO = 0x0203,       //!< carboxyhemoglobin
        SPO2SPMET = 0x0204,     //!< methemoglobin
        NIBPSYS = 0x0301,
        NIBPMAP = 0x0302,
        NIBPDIA = 0x0303,
        T1AVG = 0x0401,         //!< temperature 1
        IBP1SYS = 0x0501,
        IBP1MAP = 0x0502,
        IBP1DIA = 0x0503,
        RSPRATETRACE = 0x0601,  //!< respiration rate
        CO2AWET = 0x0701,       //!< end-tidal CO2
        CO2ATM = 0x0702         //!< atmospheric pressure
    }
}
