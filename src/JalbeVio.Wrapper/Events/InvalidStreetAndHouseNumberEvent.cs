/*
 * Analytics event properties: the letter-digit pattern of an address text that could not be split,
 * plus the device id.
 */
using System.Collections.Generic;

namespace JalbeVio.Wrapper.Events
{
    public class InvalidStreetAndHouseNumberEvent : Dictionary<string, string>
    {
        private const string SyntaxKey = "SYNTAX";
        private const string DeviceIdKey = "DeviceId";

        public InvalidStreetAndHouseNumberEvent(string syntax, string deviceId)
        {
            Add(SyntaxKey, syntax);
            Add(DeviceIdKey, deviceId);
        }
    }
}
