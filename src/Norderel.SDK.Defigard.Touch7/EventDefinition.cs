/*
 * Describes one event kind by tag, name and description, plus its content field definitions, a
 * list that starts empty and is filled by adding to it.
 */
using System.Collections.Generic;

namespace Norderel.SDK.Defigard.Touch7
{
    public class EventDefinition
    {
        public EventDefinition(int tag, string name, string description)
        {
            this.Tag = tag;
            this.Name = name;
            this.Description = description;
        }

        public int Tag { get; }
        public string Name { get; }
        public string Description { get; }

        public List<EventContentDefinition> ContentDefinitions { get; } = new List<EventContentDefinition>();
    }
}
