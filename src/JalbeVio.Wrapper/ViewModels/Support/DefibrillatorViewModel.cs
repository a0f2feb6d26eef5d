/*
 * Support screen for testing the defibrillator bridge. The user picks a device type, which is
 * saved straight to App.Config, and runs commands that fetch the latest measurement data, a
 * summary or the device's date and time. Each bridge call returns a JSON string that is parsed
 * into a DefibrillatorResult: an empty reply, a failed result or an exception each gives its own
 * message in ExecutionStatus. Every command is blocked while IsBusy is set, and its timing is
 * logged.
 */
using NLog;
using JalbeVio.Wrapper.Bridges;
using JalbeVio.Wrapper.Defibrillators;
using JalbeVio.Wrapper.Enums;
using JalbeVio.Wrapper.Extensions;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using JalbeVio.Wrapper.Resources;
using JalbeVio.Wrapper.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace JalbeVio.Wrapper.ViewModels.Support
{
    /// <summary>
    /// One entry of the type picker: the localized name to display and the preference it stands
    /// for.
    /// </summary>
    public class DefibrillatorType
    {
        public string Name { get; set; }
        public DefibrillatorPreference Value { get; set; }
    }

    public class DefibrillatorViewModel : BaseViewModel
    {
        /// <summary>
        /// Null when the current OS has no defibrillator bridge; the constructor reports this in
        /// ExecutionStatus.
        /// </summary>
        private IDefibrilatorBridge _defibrilatorBridge;

        public ICommand GetDataCommand { get; }
        public ICommand GetDateTimeCommand { get; }
        public ICommand GetSummaryCommand { get; }

        public List<DefibrillatorType> DefibrillatorTypeList { get; set; }

        public DefibrillatorType SelectedDefibrillatorType
        {
            get => _selectedDefibrillatorType;
            set
            {
                SetProperty(ref _selectedDefibrillatorType, value);
                // Written to the config on every assignment, even when the same type is chosen
                // again.
                App.Config.DefibrillatorPreference = value.Value;
            }
        }
        private DefibrillatorType _selectedDefibrillatorType;

        public DefibrillatorData DefibrillatorData
        {
            get => _defibrillatorData;
            set => SetProperty(ref _defibrillatorData, value);
        }
        public DefibrillatorData _defibrillatorData;

        public string ExecutionStatus
        {
            get => _executionStatus;
            set => SetProperty(ref _executionStatus, value);
        }
        public string _executionStatus;

        public DateTime DateTime
        {
            get => _dateTime;
            set => SetProperty(ref _dateTime, value);
        }
        public DateTime _dateTime;

        public string Summary
        {
            get => _summary;
            set => SetProperty(ref _summary, value);
        }
        public string _summary;

        public DefibrillatorViewModel(IDefibrilatorBridge defibrilatorBridge) : base(LogManager.GetCurrentClassLogger())
        {
            Title = "Defibrillator";

            _defibrilatorBridge = defibrilatorBridge;
            // The status message is the only sign of an unsupported OS; the commands below are
            // still created.
            if (_defibrilatorBridge == null)
            {
                ExecutionStatus = "This OS is not supported";
            }

            // One entry for each preference, including Mock and None.
            DefibrillatorTypeList = new List<DefibrillatorType>() {
                new DefibrillatorType { Name = MobileResources.enum_DefibrillatorPreference_None, Value = DefibrillatorPreference.None },
                new DefibrillatorType { Name = MobileResources.enum_DefibrillatorPreference_Norderel, Value = DefibrillatorPreference.Norderel },
                new DefibrillatorType { Name = MobileResources.enum_DefibrillatorPreference_Zoll, Value = DefibrillatorPreference.Zoll },
                new DefibrillatorType { Name = MobileResources.enum_DefibrillatorPreference_Corpuls, Value = DefibrillatorPreference.Corpuls },
                new DefibrillatorType { Name = MobileResources.enum_DefibrillatorPreference_Mock, Value = DefibrillatorPreference.Mock }
            };
            var defibrillatorPreference = App.Config.DefibrillatorPreference;
            // Single throws unless exactly one entry matches, so every preference the config can
            // hold must appear in the list above.
            SelectedDefibrillatorType = DefibrillatorTypeList.Single(p => p.Value == defibrillatorPreference);

            // Each command can run only while the view model is not busy.
            GetDataCommand = new Command(() => GetData(), () => !IsBusy);
            GetSummaryCommand = new Command(() => GetSummary(), () => !IsBusy);
            GetDateTimeCommand = new Command(() => GetDateTime(), () => !IsBusy);
        }

        private void GetData()
        {
            var stopWatch = new LoggingStopWatch(_logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            // Checked again inside the method, because a command's CanExecute does not stop a
            // direct second call.
            if (IsBusy) return;
            try
            {
                IsBusy = true;
                ExecutionStatus = "Executing...";
                // Asks the bridge for the latest measurement; the reply is JSON text.
                var result = _defibrilatorBridge.GetDefibrillatorData(DefibrillatorMeasurementMoment.Latest);
                // A null or empty reply means the bridge returned nothing, which is reported
                // differently from a failed result.
                if (!string.IsNullOrEmpty(result))
                {
                    var defibrillatorResult = result.FromJsonString<DefibrillatorResult<DefibrillatorData>>();
                    // On failure the earlier DefibrillatorData is kept; only the status shows the
                    // reason.
                    if (defibrillatorResult.Success)
                    {
                        DefibrillatorData = defibrillatorResult.Data;
                        ExecutionStatus = "Succes";
                    }
                    else
                    {
                        ExecutionStatus = "Command failed (" + defibrillatorResult.FailureReason + ")";
                    }
                }
                else
                {
                    ExecutionStatus = "No data retrieved";
                }
            }
            catch (Exception ex)
            {
                ExecutionStatus = ex.ToString();
                _logger.Error(ex);
            }
            finally
            {
                // Cleared in finally so every outcome, including an exception, ends the busy
                // state.
                IsBusy = false;
                stopWatch.Stop();
            }
        }

        private void GetSummary()
        {
            var stopWatch = new LoggingStopWatch(_logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            // Same busy guard as GetData.
            if (IsBusy) return;
            try
            {
                IsBusy = true;
                ExecutionStatus = "Executing...";
                // Passes a fixed argument to the bridge.
                var result = _defibrilatorBridge.GetSummary("ABC");
                if (!string.IsNullOrEmpty(result))
                {
                    // The summary arrives as bytes inside the JSON result.
                    var defibrillatorResult = result.FromJsonString<DefibrillatorResult<byte[]>>();
                    if (defibrillatorResult.Success)
                    {
                        // Shown as space-separated hex, for example "0A FF", using the same
                        // formatting as the camera preview.
                        Summary = BitConverter.ToString(defibrillatorResult.Data).Replace("-", " ");
                        ExecutionStatus = "Succes";
                    }
                    else
                    {
                        ExecutionStatus = "Command failed (" + defibrillatorResult.FailureReason + ")";
                    }
                }
                else
                {
                    ExecutionStatus = "No data retrieved";
                }
            }
            catch (Exception ex)
            {
                ExecutionStatus = ex.ToString();
                _logger.Error(ex);
            }
            finally
            {
                // Cleared in finally so every outcome ends the busy state.
                IsBusy = false;
                stopWatch.Stop();
            }
        }

        private void GetDateTime()
        {
            var stopWatch = new LoggingStopWatch(_logger, GetType().Name, MethodBase.GetCurrentMethod().Name);
            // Same busy guard as GetData.
            if (IsBusy) return;
            try
            {
                IsBusy = true;
                ExecutionStatus = "Executing...";
                var result = _defibrilatorBridge.GetDateTime();
                if (!string.IsNullOrEmpty(result))
                {
                    // Same empty, failure and success handling as GetData, here for a DateTime
                    // result.
                    var defibrillatorResult = result.FromJsonString<DefibrillatorResult<DateTime>>();
                    if (defibrillatorResult.Success)
                    {
                        // On failure the previous DateTime value stays on screen.
                        DateTime = defibrillatorResult.Data;
                        ExecutionStatus = "Succes";
                    }
                    else
                    {
                        ExecutionStatus = "Command failed (" + defibrillatorResult.FailureReason + ")";
                    }
                }
                else
                {
                    ExecutionStatus = "No data retrieved";
                }
            }
            catch (Exception ex)
            {
                ExecutionStatus = ex.ToString();
                _logger.Error(ex);
            }
            finally
            {
                // Cleared in finally so every outcome ends the busy state.
                IsBusy = false;
                stopWatch.Stop();
            }
        }
    }
}
