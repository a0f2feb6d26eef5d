/*
 * Picks manual events out of an SDK event list and narrows them to one custom kind.
 * GetManualEvents keeps events whose Tag equals TagNumber or whose runtime type is exactly
 * ManualEvent. GetCustomEvents then keeps those whose Description text starts with the prefix
 * mapped to the requested kind. Both return a read-only copy in the original order.
 */
using JalbeVio.Wrapper.Defibrillators.Norderel.Enums;
using Norderel.SDK.Defigard.Touch7;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace JalbeVio.Wrapper.Defibrillators.Norderel.Events
{
    public class ManualEvent : Event
    {
        public static int TagNumber = 20495;
        public int Tag { get; private set; } = TagNumber;

        public static readonly IReadOnlyDictionary<CustomEvents, string> CustomEventTexts = new Dictionary<CustomEvents, string>()
        {
            { CustomEvents.SiteArrival, "A01 -" },
            { CustomEvents.SiteDeparture, "A02 -" },
            { CustomEvents.DestinationArrival, "A03 -" },
            { CustomEvents.PitArrived, "A04 -" },
            { CustomEvents.SMUR, "A05 -" },
            { CustomEvents.ROSC, "A06 -" },
            { CustomEvents.PulsePresent, "A07 -" },
            { CustomEvents.PulseNotPresent, "A08 -" }
        };

        internal static ReadOnlyCollection<Event> GetManualEvents(ReadOnlyCollection<Event> events)
        {
            return events.Where(e => e.Tag == TagNumber || e.GetType() == typeof(ManualEvent)).ToList().AsReadOnly();
        }

        internal static ReadOnlyCollection<Event> GetCustomEvents(ReadOnlyCollection<Event> events, CustomEvents eventKey)
        {
            var manualEvents = GetManualEvents(events);
            if (CustomEventTexts.ContainsKey(eventKey))
                return manualEvents.Where(e => GetDescription(e).StartsWith(CustomEventTexts[eventKey])).ToList().AsReadOnly();

            // A kind with no mapped prefix, such as a value cast from an undefined integer, gets
            // an empty list rather than an exception.
            return new List<Event>().AsReadOnly();
        }

        internal static string GetDescription(Event e)
        {
            // A missing element or a non-string value yields an empty string, so such events match
            // no prefix.
            return e.GetContentElement("Description")?.Value as string ?? string.Empty;
        }

        internal static string GetName(Event e)
        {
            // Falls back to "Manual" when the event has no definition.
            return e.EventDefinition?.Name ?? "Manual";
        }
    }
}
