/*
 * Selects which point in time GetData returns readings for.
 */
namespace JalbeVio.Wrapper.Defibrillators
{
    public enum DefibrillatorMeasurementMoment
    {
        Latest,
        SiteArrival,
        SiteDeparture,
        DestinationArrival
    }
}
