/*
 * Holds one field value of an event: its name, payload data type and untyped value, all fixed at
 * construction.
 */
namespace Norderel.SDK.Defigard.Touch7
{
    public class EventContentElement
    {
        public EventContentElement(string name, EventPayloadDataType dataDataType, object value)
        {
            this.Name = name;
            this.DataDataType = dataDataType;
            this.Value = value;
        }

        public string Name { get; }
        public EventPayloadDataType DataDataType { get; }
        public object Value { get; }
    }
}
