/*
 * Builds a URL query string from an object's readable, non-null public properties, naming each by
 * its JsonProperty name when one is set. Collections of primitives or strings are joined into one
 * value with the separator.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;

namespace JalbeVio.Wrapper.HttpClients.Utils
{
    public static class UrlHelpers
    {
        public static string ToQueryString(this object request, string separator = ",")
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Get all properties on the object
            var properties = request.GetType().GetProperties()
                .Where(x => x.CanRead)
                .Where(x => x.GetValue(request, null) != null)
                .ToDictionary(x => x.GetCustomAttribute<JsonPropertyAttribute>()?.PropertyName ?? x.Name, x => x.GetValue(request, null));

            var enumerablePropertyNames = properties.Where(x => !(x.Value is string) && x.Value is IEnumerable).Select(x => x.Key).ToList();
            foreach (var propertyName in enumerablePropertyNames)
            {
                var type = properties[propertyName].GetType();
                // Generic collections use their first type argument and arrays their element type;
                // non-generic collections give null and stay unchanged, as do collections of
                // complex types.
                var elementType = type.IsGenericType ? type.GenericTypeArguments[0] : type.GetElementType();

                if (elementType != null && (elementType.GetTypeInfo().IsPrimitive || elementType == typeof(string)))
                {
                    var items = properties[propertyName] as IEnumerable;
                    // Ids = new[] {1, 2, 3} with the default separator becomes "1,2,3", which is
                    // escaped below to Ids=1%2C2%2C3.
                    properties[propertyName] = string.Join(separator, items.Cast<object>());
                }
            }

            // Names and values are both percent-escaped; other values go through ToString, so
            // collections left unjoined yield their type name.
            var queryParamArray = properties
                .Select(x => Uri.EscapeDataString(x.Key) + "=" + Uri.EscapeDataString(x.Value.ToString()));

            return string.Join("&", queryParamArray);
        }
    }
}
