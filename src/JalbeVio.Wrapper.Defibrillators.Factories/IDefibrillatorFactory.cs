/*
 * Gets a defibrillator for a chosen preference.
 */
namespace JalbeVio.Wrapper.Defibrillators.Factories
{
    public interface IDefibrillatorFactory
    {
        IDefibrillator Get(DefibrillatorPreference pref);   
    }
}
