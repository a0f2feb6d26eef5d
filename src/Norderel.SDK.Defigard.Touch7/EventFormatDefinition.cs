/*
 * Collects the event definitions of a format in a mutable list.
 */
using System.Collections.Generic;

namespace Norderel.SDK.Defigard.Touch7
{
    public class EventFormatDefinition
    {
        public List<EventDefinition> EventDefinitions { get; } = new List<EventDefinition>();
    }
}
