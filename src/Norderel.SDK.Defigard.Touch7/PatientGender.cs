using Norderel.SDK.Defigard.Touch7.Protocol;

namespace Norderel.SDK.Defigard.Touch7
{
    /// <summary>
    /// Gender code sent with patient information.
    /// </summary>
    public enum PatientGender
    {
        Unknown = 0,        //!< gender not known
        Male = 1,           //!< male patient
        Female = 2          //!< female patient
    }
}
