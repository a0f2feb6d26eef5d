/*
 * JSON helpers using Newtonsoft defaults, giving a string or a memory stream of its bytes.
 */
using Newtonsoft.Json;
using System.IO;
using System.Text;

namespace JalbeVio.Wrapper.HttpClients.Utils
{
    public static class ObjectExtensions
    {
        public static string ToJsonString(this object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static Stream ToJsonStream(this object obj)
        {
            // Encoding.Default depends on the platform: UTF-8 on .NET Core and later, the system
            // ANSI code page on .NET Framework.
            return new MemoryStream(Encoding.Default.GetBytes(obj.ToJsonString()));
        }
    }
}
