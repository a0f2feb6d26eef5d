using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace JalbeVio.Wrapper.Bridges.Services.Utils
{
    internal static class ObjectExtensions
    {
        /// <summary>
        ///     Converts object to a Json formatted as a string
        /// </summary>
        public static string ToJsonString(this object o)
        {
            // Writes camel-case property names on one line. For example, a Success property is
            // written as "success", which is the form the web app reads.
            return JsonConvert.SerializeObject(o, Formatting.None,
                new JsonSerializerSettings {ContractResolver = new CamelCasePropertyNamesContractResolver()});
        }
    }
}
