/*
 * Turns an image file path into the string that Camera returns.
 */
using System.Threading.Tasks;

namespace JalbeVio.Wrapper.Cameras
{
    public interface IImageHandlerService
    {
        Task<string> GetResizedAndCompressedImageBase64String(string fullImagePath);
    }
}
