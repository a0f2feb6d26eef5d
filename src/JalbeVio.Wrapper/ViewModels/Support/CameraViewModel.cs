/*
 * Support screen for testing the camera bridge: one command takes a picture and another shows the
 * first 100 bytes of the stored picture as hex. Both commands run only when the view model is not
 * busy, set IsBusy for the duration, report progress and errors through ExecutionStatus and log
 * their timing.
 */
using NLog;
using JalbeVio.Wrapper.Bridges;
using JalbeVio.Wrapper.Extensions;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using JalbeVio.Wrapper.Utils;
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace JalbeVio.Wrapper.ViewModels.Support
{
    public class CameraViewModel : BaseViewModel
    {
        /// <summary>
        /// Assigned once in the constructor.
        /// </summary>
        private ICameraBridge _cameraBridge;

        public ICommand TakePictureCommand { get; }
        public ICommand GetPictureCommand { get; }

        public string ExecutionStatus
        {
            get => _executionStatus;
            set => SetProperty(ref _executionStatus, value);
        }
        public string _executionStatus;

        public string Picture
        {
            get => _picture;
            set => SetProperty(ref _picture, value);
        }
        public string _picture;

        public CameraViewModel(ICameraBridge cameraBridge) : base(LogManager.GetCurrentClassLogger())
        {
            Title = "Camera";

            _cameraBridge = cameraBridge;

            // The async lambda lets the UI command await the bridge call.
            TakePictureCommand = new Command(async () => await TakePicture(), () => !IsBusy);
            GetPictureCommand = new Command(() => GetPicture(), () => !IsBusy);
        }

        private async Task TakePicture()
        {
            var stopWatch = new LoggingStopWatch(_logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            // Checked again inside the method, because a command's CanExecute does not stop a
            // direct second call.
            if (IsBusy) return;
            try
            {
                IsBusy = true;
                ExecutionStatus = "Executing...";
                // The status switches to success only after the bridge call has completed without
                // an exception.
                await _cameraBridge.TakePicture();
                ExecutionStatus = "Succes";
            }
            catch (Exception ex)
            {
                // The full exception text is shown on screen as well as logged.
                ExecutionStatus = ex.ToString();
                _logger.Error(ex);
            }
            finally
            {
                // Cleared in finally so a failed attempt does not leave the screen busy.
                IsBusy = false;
                stopWatch.Stop();
            }
        }

        private void GetPicture()
        {
            var stopWatch = new LoggingStopWatch(_logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            if (IsBusy) return;
            try
            {
                IsBusy = true;
                ExecutionStatus = "Executing...";
                // Round-trips the bridge's picture through JSON into a byte array and keeps at
                // most the first 100 bytes, so only a short preview is formatted.
                var bytes = _cameraBridge.ThePicture.ToJsonString().FromJsonString<byte[]>().Take(100).ToArray();
                // BitConverter gives "0A-FF"; replacing the dashes gives "0A FF".
                Picture = BitConverter.ToString(bytes).Replace("-", " ");
                ExecutionStatus = "Succes";
            }
            catch (Exception ex)
            {
                // Cleared so a failed read does not leave an earlier preview on screen.
                Picture = string.Empty;
                ExecutionStatus = ex.ToString();
                _logger.Error(ex);
            }
            finally
            {
                IsBusy = false;
                stopWatch.Stop();
            }
        }
    }
}
