/*
 * Holds a single settable version string.
 */
namespace JalbeVio.Wrapper.Models
{
    public class InfoModel
    {
        public string Version { get; set; }
    }
}
