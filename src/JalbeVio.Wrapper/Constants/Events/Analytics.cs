/*
 * Holds constant analytics event names, each string equal to its own constant's identifier.
 */
namespace JalbeVio.Wrapper.Constants.Events
{
    public class Analytics
    {
        
        public const string NoApplicationFoundForIntent = "NoApplicationFoundForIntent";
        public const string InvalidStreetAndHouseNumber = "InvalidStreetAndHouseNumber";
        public const string DeviceIdAndAppVersions = "DeviceIdAndAppVersions";
    }
}
