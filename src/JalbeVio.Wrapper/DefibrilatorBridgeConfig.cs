/*
 * Exposes the defibrillator preference to the bridge layer by reading and writing it straight
 * through to App.Config.
 */
using JalbeVio.Wrapper.Bridges;
using JalbeVio.Wrapper.Defibrillators;

namespace JalbeVio.Wrapper
{
    public class DefibrilatorBridgeConfig : IDefibrilatorBridgeConfig
    {
        public DefibrillatorPreference Preference { get => App.Config.DefibrillatorPreference; set => App.Config.DefibrillatorPreference = value; }
    }
}
