namespace Norderel.SDK.Defigard.Touch7
{
    /// <summary>
    /// Key for each curve in a decoded wave block.
    /// </summary>
    public enum WaveSampleType
    {
        EcgI, //!< I lead
        EcgII,//!< II lead
        EcgIII,//!< III lead
        EcgDefi,//!< Defibrillation lead
        Ibp,
        Spo2,
        Co2
    }
}
