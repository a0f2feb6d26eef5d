/*
 * Declares asynchronous picture capture, plus properties to poll for completion and read the
 * picture string.
 */
using System.Threading.Tasks;

namespace JalbeVio.Wrapper.Bridges
{
    public interface ICameraBridge
    {
        Task<string> TakePicture();

        bool HasFinishedTakingPicture { get; }

        string ThePicture { get; }
    }
}
