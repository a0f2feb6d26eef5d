/*
 * Takes a photo with the Xamarin.Essentials MediaPicker, passes the file's path to the injected
 * image handler to get a string, then deletes the captured file through StandardStorage. Errors
 * are logged, never thrown. Cancellation or an exception before conversion yields an empty string.
 * A LoggingStopWatch times each call and is stopped in finally.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using NLog;
using StandardStorage;
using Xamarin.Essentials;

namespace JalbeVio.Wrapper.Cameras
{
    public class Camera : ICamera
    {
        private readonly IImageHandlerService _imageHandlerService;
        private readonly ILogger _logger = LogManager.GetCurrentClassLogger();
        public Camera(IImageHandlerService imageHandlerService)
        {
            var stopWatch = new LoggingStopWatch(_logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            try
            {
                _imageHandlerService = imageHandlerService;
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
            }
            finally
            {
                stopWatch.Stop();
            }
        }
        public async Task<string> TakeAPicture()
        {
            var stopWatch = new LoggingStopWatch(_logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            // Starts empty so cancellation and early failures return an empty string rather than
            // null.
            var picture = string.Empty;
            try
            {
                var mediaFile = await MediaPicker.CapturePhotoAsync(new MediaPickerOptions()
                {
                    Title = "capture.jpg"
                });
                // Null is treated as a cancelled capture, so nothing is converted or deleted.
                if (mediaFile == null)
                {
                    _logger.Info("Taking picture was cancelled");
                    return picture;
                }
                // Must run before the file is deleted because the handler reads this path.
                picture = await _imageHandlerService.GetResizedAndCompressedImageBase64String(
                    mediaFile.FullPath);
                var fileSystemFile = await FileSystem.Current.GetFileFromPathAsync(mediaFile.FullPath,
                    CancellationToken.None);
                if (fileSystemFile == null)
                {
                    _logger.Info("Cannot find picture file");
                    return picture;
                }
                // If deletion throws, the catch still returns the already converted picture.
                await fileSystemFile.DeleteAsync(default(CancellationToken));
                return picture;
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                return picture;
            }
            finally
            {
                stopWatch.Stop();
            }
        }
    }
}
