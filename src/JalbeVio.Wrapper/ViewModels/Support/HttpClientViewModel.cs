/*
 * Support-screen view model for trying two HTTP calls by hand: fetching a token with identity
 * credentials, and requesting a defibrillator summary for two sample log records. Both handlers
 * use the base IsBusy flag as a guard and report progress in ExecutionStatus. On failure they put
 * the exception text in the status and log it, and they clear IsBusy in finally. The credentials
 * start from the configured identity URL. A new IdentityHttpService is built from them each time a
 * token is requested.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using JalbeVio.Wrapper.Defibrillators;
using JalbeVio.Wrapper.Defibrillators.Pdf;
using JalbeVio.Wrapper.Extensions;
using JalbeVio.Wrapper.HttpClients.Models;
using JalbeVio.Wrapper.HttpClients.Services;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using JalbeVio.Wrapper.Utils;
using Xamarin.Forms;

namespace JalbeVio.Wrapper.ViewModels.Support
{
    public class HttpClientViewModel : BaseViewModel
    {
        public ICommand GetTokenCommand { get; }
        public ICommand GetDefibrillatorSummaryCommand { get; }

        public string _executionStatus;
        public IdentityCredentials _identityCredentials;
        public Token _token;
        public string _defibrillatorSummary;

        private readonly IPdfGeneratorConfig _pdfGeneratorConfig;

        #region Properties
        public string ExecutionStatus
        {
            get => _executionStatus;
            set => SetProperty(ref _executionStatus, value);
        }
        public IdentityCredentials IdentityCredentials
        {
            get => _identityCredentials;
            set => SetProperty(ref _identityCredentials, value);
        }
        public Token Token
        {
            get => _token;
            set => SetProperty(ref _token, value);
        }
        public string DefibrillatorSummary
        {
            get => _defibrillatorSummary;
            set => SetProperty(ref _defibrillatorSummary, value);
        }
        #endregion Properties

        public HttpClientViewModel(IPdfGeneratorConfig pdfGeneratorConfig) : base(NLog.LogManager.GetCurrentClassLogger())
        {
            Title = "Http Client";

            _pdfGeneratorConfig = pdfGeneratorConfig;

            IdentityCredentials = new IdentityCredentials { TokenUrl = App.Config.IdentityUrl, ClientId = "YOUR_CLIENT_ID" };

            GetTokenCommand = new Command(() => OnGetToken(), () => !IsBusy);
            GetDefibrillatorSummaryCommand = new Command(() => OnGetDefibrillatorSummary(), () => !IsBusy);
        }

        private async void OnGetToken()
        {
            var stopWatch = new LoggingStopWatch(_logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (IsBusy) return;
            try
            {
                IsBusy = true;
                ExecutionStatus = "Executing...";

                // A new service is built on each press from whatever IdentityCredentials holds at
                // that moment.
                var httpService = new IdentityHttpService(IdentityCredentials);
                Token = await httpService.GetNewToken();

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

        private async void OnGetDefibrillatorSummary()
        {
            var stopWatch = new LoggingStopWatch(_logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (IsBusy) return;
            try
            {
                IsBusy = true;
                ExecutionStatus = "Executing...";

                var summaryService = new DefibrillatorSummaryService(_pdfGeneratorConfig);
                var responseId = "20211250666";
                var type = "ABC";
                // The two sample records start one hour before now and are one minute apart: a
                // press at 14:00 gives records at 13:00 and 13:01.
                var dateTime = DateTime.Now.AddMinutes(-1 * 60);
                var logs = new List<SummaryRecord>
                {
                    new SummaryRecord(responseId, type, dateTime),
                    new SummaryRecord(responseId, type, dateTime.AddMinutes(1))
                };

                var result = await summaryService.GetSummary(App.Config.DeviceId, logs);
                // A null result clears any earlier summary, so old bytes are not shown next to the
                // new status.
                if (result == null)
                {
                    DefibrillatorSummary = null;
                    ExecutionStatus = "No data returned";
                    return;
                }

                // Shows the summary bytes as hex pairs separated by spaces: bytes 0x1F and 0xA0
                // become "1F-A0" from BitConverter, then "1F A0".
                DefibrillatorSummary = BitConverter.ToString(result.Value).Replace("-", " ");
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

}
