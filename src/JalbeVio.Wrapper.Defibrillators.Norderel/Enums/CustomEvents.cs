/*
 * Lists the kinds of manual event that ManualEvent maps to description prefixes.
 */
namespace JalbeVio.Wrapper.Defibrillators.Norderel.Enums
{
    public enum CustomEvents : int
    {
        SiteArrival,
        SiteDeparture,
        DestinationArrival,
        PitArrived,
        SMUR,
        ROSC,
        PulsePresent,
        PulseNotPresent
    }
}
