/*
 * Extension methods that turn objects into compact camel-case JSON and back with Json.NET. Reading
 * uses default settings, whose case-insensitive property matching still maps camelCase names.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace JalbeVio.Wrapper.Extensions
{
    public static class ObjectExtensions
    {
        public static string ToJsonString(this Object o)
        {
            return JsonConvert.SerializeObject(o, Formatting.None,
                new JsonSerializerSettings
                {
                    ContractResolver = new CamelCasePropertyNamesContractResolver()
                });
        }

        public static T FromJsonString<T>(this string value)
        {
            return JsonConvert.DeserializeObject<T>(value);
        }
    }
}
