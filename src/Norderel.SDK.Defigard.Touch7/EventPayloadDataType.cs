/*
 * Event payload data type codes; every member has an explicit hex value, so reordering members
 * leaves their numbers unchanged.
 */
namespace Norderel.SDK.Defigard.Touch7
{
    public enum EventPayloadDataType
    {
        Int8 = 0x0003,
        Int16 = 0x0005,
        Int32 = 0x0009,
        String = 0x0012,
        StringList = 0x0013,
        Int16Array = 0x0017,
        UInt32Array = 0x0019,
        TagSpecific = 0x0062,
        TagSpecificArray = 0x0063,
        StringDate = 0x0709,
        StringTime = 0x070A,
    }
}
