/*
 * Holds the fixed string names that identify the native bridges, as compile-time constants.
 */
namespace JalbeVio.Wrapper.Bridges
{
    public class BridgeNames
    {
        public const string BRIDGE_LEGACY_NAME = "mibeTroNative";

        public const string BRIDGE_DEFIBRILLATOR_NAME = "nativeDefibrillator";
        public const string BRIDGE_DEVICE_INFO_NAME = "nativeDeviceInfo";
    }
}
