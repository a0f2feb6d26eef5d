/*
 * Describes one event: its tag, time, matching definition, raw payload bytes and named content
 * elements, with a lookup of elements by name.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Norderel.SDK.Defigard.Touch7
{
    public class Event
    {
        public int Tag { get; internal set; }
        public DateTime EventTime { get; internal set; }
        public EventDefinition EventDefinition { get; internal set; }
        /// <summary>
        /// Zero when no payload is set.
        /// </summary>
        public int PayloadSize => this.Payload?.Length ?? 0;
        public byte[] Payload { get; internal set; }
        public ReadOnlyCollection<EventContentElement> ContentElements { get; internal set; }

        /// <summary>
        /// Returns the first element whose name matches exactly (case-sensitive), or null when none
        /// matches or no elements are set.
        /// </summary>
        public EventContentElement GetContentElement(string name)
        {
            var contentElements = this.ContentElements;
            if (contentElements == null)
            {
                return null;
            }
            return contentElements.FirstOrDefault(e => e.Name == name);
        }
    }
}
