/*
 * ECG output formats, numbered implicitly 0 to 2 in declaration order.
 */
namespace Norderel.SDK.Defigard
{
    public enum EcgFormat
    {
        PDF,
        SEMA3,
        HL7
    }
}
