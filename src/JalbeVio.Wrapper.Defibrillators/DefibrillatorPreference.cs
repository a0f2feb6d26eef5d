/*
 * Identifies which device an IDefibrillator drives; None (zero) is the default.
 */
namespace JalbeVio.Wrapper.Defibrillators
{
    public enum DefibrillatorPreference
    {
        None = 0,
        Norderel = 10,
        Zoll = 20,
        Corpuls = 30,
        Mock = 666
    }
}
