/*
 * Selects shock events from an SDK event list: those whose Tag equals TagNumber or whose runtime
 * type is exactly ShockEvent, returned in the original order as a read-only copy.
 */
using Norderel.SDK.Defigard.Touch7;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace JalbeVio.Wrapper.Defibrillators.Norderel.Events
{
    public class ShockEvent : Event
    {
        public static int TagNumber = 21011;
        public int Tag { get; private set; } = TagNumber;

        internal static ReadOnlyCollection<Event> GetShockEvents(ReadOnlyCollection<Event> events)
        {
            return events.Where(e => e.Tag == TagNumber || e.GetType() == typeof(ShockEvent)).ToList().AsReadOnly();
        }
    }
}
