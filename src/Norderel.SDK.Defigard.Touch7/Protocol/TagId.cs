/*
 * Patient field tag codes with explicit consecutive hex values 0x1550 through 0x1555.
 */
namespace Norderel.SDK.Defigard.Touch7.Protocol
{
    public enum TagId
    {
        PatientId = 0x1550,
        PatientGender = 0x1551,
        PatientAge = 0x1552,
        PatientName = 0x1553,
        PatientFirstName = 0x1554,
        PatientType = 0x1555,
    }
}
