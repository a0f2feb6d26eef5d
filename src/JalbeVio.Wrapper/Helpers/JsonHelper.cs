/*
 * Json.NET serialization and deserialization with camel-case property names in both directions.
 * The settings object is recreated on each access rather than shared.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace JalbeVio.Wrapper.Helpers
{
    public class JsonHelper
    {
        private static JsonSerializerSettings SerializerSettings => new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver()
        };

        public static T DeserializeJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, SerializerSettings);
        }

        public static string SerializeObject(object o)
        {
            return JsonConvert.SerializeObject(o, SerializerSettings);
        }
    }
}
