/*
 * Abstracts photo capture, which yields its result as a string.
 */
using System.Threading.Tasks;

namespace JalbeVio.Wrapper.Cameras
{
    public interface ICamera
    {
        Task<string> TakeAPicture();
    }
}
