using JalbeVio.Wrapper.Defibrillators.Norderel.Enums;
using Norderel.SDK.Defigard.Touch7;
using System.Collections.ObjectModel;

namespace JalbeVio.Wrapper.Defibrillators.Norderel.Events
{
    internal static class EventExtensions
    {
        /// <summary>
        /// The manual events whose description starts with the custom event's code, e.g. "A06 -" for ROSC.
        /// </summary>
        internal static ReadOnlyCollection<Event> GetCustomEvents(this ReadOnlyCollection<Event> events, CustomEvents eventKey)
        {
            return ManualEvent.GetCustomEvents(events, eventKey);
        }
    }
}
