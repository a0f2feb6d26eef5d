/*
 * Declares a single read-write defibrillator preference setting.
 */
using JalbeVio.Wrapper.Defibrillators;

namespace JalbeVio.Wrapper.Bridges
{
    public interface IDefibrilatorBridgeConfig
    {
        DefibrillatorPreference Preference { get; set; }

    }
}
