/*
 * Wraps an injected camera so a caller can either await a picture or poll for it through
 * properties. TakePicture clears the finished flag, awaits the camera, stores the result in
 * ThePicture and returns it. Any exception is logged and becomes an empty string rather than
 * propagating. The flag is set again in finally, so it is true after both success and failure.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using JalbeVio.Wrapper.Cameras;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using NLog;

namespace JalbeVio.Wrapper.Bridges.Services
{
    public class CameraBridge : ICameraBridge
    {
        private readonly ICamera _camera;
        private readonly ILogger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// False until the first TakePicture completes, and false again while a call is in
        /// progress.
        /// </summary>
        public bool HasFinishedTakingPicture { get; private set; }

        /// <summary>
        ///     Base64 version of the picture taken
        /// </summary>
        public string ThePicture { get; private set; }

        public CameraBridge(ICamera camera)
        {
            var stopWatch = new LoggingStopWatch(_logger, GetType().Name, MethodBase.GetCurrentMethod().Name);

            try
            {
                _camera = camera;
            }
            finally
            {
                stopWatch.Stop();
            }
        }

        public async Task<string> TakePicture()
        {
            var stopWatch = new LoggingStopWatch(_logger, GetType().Name, MethodBase.GetCurrentMethod().Name);

            try
            {
                HasFinishedTakingPicture = false;

                ThePicture = await _camera.TakeAPicture();
                return ThePicture;
            }
            catch (Exception e)
            {
                _logger.Error(e);
                // Callers can only tell that the call failed because the result is empty; the
                // exception itself only reaches the log.
                ThePicture = string.Empty;
                return ThePicture;
            }
            finally
            {
                HasFinishedTakingPicture = true;
                stopWatch.Stop();
            }
        }
    }
}
