/*
 * Describes one named field that an event kind carries, with a description and its payload data
 * type; all three stay settable after construction.
 */
namespace Norderel.SDK.Defigard.Touch7
{
    public class EventContentDefinition
    {
        public EventContentDefinition(string name, string description, EventPayloadDataType dataType)
        {
            this.Name = name;
            this.Description = description;
            this.DataType = dataType;
        }

        public string Name { get; set; }
        public string Description { get; set; }
        public EventPayloadDataType DataType { get; set; }
    }
}
