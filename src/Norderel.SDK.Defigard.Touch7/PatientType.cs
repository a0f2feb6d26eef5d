/*
 * Patient categories with explicit values 0 to 3; Unknown is 0, the default value.
 */
using Norderel.SDK.Defigard.Touch7.Protocol;

namespace Norderel.SDK.Defigard.Touch7
{
    public enum PatientType
    {
        Unknown = 0,
        Adult = 1,
        Child = 2,
        Neonate = 3
    }
}
