/*
 * View model for the logging support screen: it lets the user pick a log level, zip the log files
 * and refresh the file counts, all through an injected log service. The constructor builds the
 * level list and selects its Error entry, which sends that level to the log service straight away.
 * The log path and file counts are read at startup, and the counts are read again after each
 * command. Commands follow the base pattern of an IsBusy guard, a status string and a stopwatch
 * stopped in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using JalbeVio.Wrapper.Logging.Models;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using JalbeVio.Wrapper.Logging.Services;
using JalbeVio.Wrapper.Utils;
using Xamarin.Forms;

namespace JalbeVio.Wrapper.ViewModels.Support
{
    public class LoggingViewModel : BaseViewModel
    {
        public ICommand ZipCommand { get; }
        public ICommand TransferCommand { get; }

        /// <summary>
        /// Static, so every instance shares one log service, and each new instance replaces it for
        /// all the others.
        /// </summary>
        private static ILogService _logService;

        public List<LoglevelType> LoglevelTypeList { get; set; }

        private LoglevelType _selectedLoglevelType;
        public LoglevelType SelectedLoglevelType
        {
            get => _selectedLoglevelType;
            // Passes the level to the log service on every set, even when SetProperty found the
            // value unchanged; a null value throws on value.Value.
            set
            {
                SetProperty(ref _selectedLoglevelType, value);
                _logService.ChangeLogLevel(value.Value);
            }
        }

        #region Properties
        public string _logPathRoot;
        public string LogPathRoot
        {
            get => _logPathRoot;
            set => SetProperty(ref _logPathRoot, value);
        }

        public int _numberOfArchivedFiles;
        public int NumberOfArchivedFiles
        {
            get => _numberOfArchivedFiles;
            set => SetProperty(ref _numberOfArchivedFiles, value);
        }

        public int _numberOfZippedFiles;
        public int NumberOfZippedFiles
        {
            get => _numberOfZippedFiles;
            set => SetProperty(ref _numberOfZippedFiles, value);
        }

        public string _executionStatus;
        public string ExecutionStatus
        {
            get => _executionStatus;
            set => SetProperty(ref _executionStatus, value);
        }

        #endregion Properties

        public LoggingViewModel(ILogService logService) : base(NLog.LogManager.GetCurrentClassLogger())
        {
            Title = "Logging";
            _logService = logService;

            LoglevelTypeList = new List<LoglevelType>()
            {
                new LoglevelType{Name="Off", Value=LogLevelValue.Off},
                new LoglevelType{Name="Trace", Value=LogLevelValue.Trace},
                new LoglevelType{Name="Debug", Value=LogLevelValue.Debug},
                new LoglevelType{Name="Info", Value=LogLevelValue.Info},
                new LoglevelType{Name="Warn", Value=LogLevelValue.Warn},
                new LoglevelType{Name="Error", Value=LogLevelValue.Error},
                new LoglevelType{Name="Fatal", Value=LogLevelValue.Fatal},
            };

            // Single needs exactly one Error entry in the list. Selecting it also sets the
            // service's level, so opening this screen resets logging to Error.
            SelectedLoglevelType = LoglevelTypeList.Single(l => l.Value == LogLevelValue.Error);

            LogPathRoot = _logService.LogPathRoot;
            NumberOfArchivedFiles = _logService.NumberOfArchivedFiles;
            NumberOfZippedFiles = _logService.NumberOfZippedFiles;

            ZipCommand = new Command(() => OnZip(), () => !IsBusy);
            TransferCommand = new Command(() => OnTransfer(), () => !IsBusy);
        }

        private void OnZip()
        {
            var stopWatch = new LoggingStopWatch(_logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (IsBusy) return;
            try
            {
                IsBusy = true;
                ExecutionStatus = "Executing...";

                // The counts are read after Zip returns, so they show the state Zip leaves behind.
                // If Zip throws, the old counts stay and the exception text becomes the status.
                _logService.Zip(App.Config.DeviceId);
                NumberOfArchivedFiles = _logService.NumberOfArchivedFiles;
                NumberOfZippedFiles = _logService.NumberOfZippedFiles;

                ExecutionStatus = "Succes";
            }
            catch (Exception e)
            {
                ExecutionStatus = e.ToString();
                _logger.Error(e);
            }
            finally
            {
                IsBusy = false;
                stopWatch.Stop();
            }
        }

        private void OnTransfer()
        {
            var stopWatch = new LoggingStopWatch(_logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (IsBusy) return;
            try
            {
                IsBusy = true;
                ExecutionStatus = "Executing...";

                // Re-reads both counts so the screen matches what the log service reports now.
                NumberOfArchivedFiles = _logService.NumberOfArchivedFiles;
                NumberOfZippedFiles = _logService.NumberOfZippedFiles;

                ExecutionStatus = "Succes";
            }
            catch (Exception e)
            {
                ExecutionStatus = e.ToString();
                _logger.Error(e);
            }
            finally
            {
                IsBusy = false;
                stopWatch.Stop();
            }
        }
    }

    /// <summary>
    /// Pairs a display name with a log level value for the picker list.
    /// </summary>
    public class LoglevelType
    {
        public string Name { get; set; }
        public LogLevelValue Value { get; set; }
    }

}
