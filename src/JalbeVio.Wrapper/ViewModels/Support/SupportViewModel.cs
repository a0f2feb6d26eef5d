/*
 * View model for the support menu: it shows device, API and settings info, navigates to the other
 * support screens, and signs a user in or out. Sign-in gets a token and stores it in App.Config.
 * The user is accepted only if the profile service returns a profile that is a system user, or
 * whose id is among the supervisors; any other outcome leaves IsAuthenticated false. The stored
 * token is read back when the view model is built, so a later visit shows the user signed in while
 * the token stays valid. All commands share the base IsBusy flag.
 */
using System;
using System.Linq;
using JalbeVio.Wrapper.HttpClients.Models;
using JalbeVio.Wrapper.HttpClients.Services;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using JalbeVio.Wrapper.Logging.Services;
using JalbeVio.Wrapper.Pages.Support;
using JalbeVio.Wrapper.Services;
using JalbeVio.Wrapper.Services.Authentication;
using JalbeVio.Wrapper.Utils;
using Xamarin.Forms;
using ILogService = JalbeVio.Wrapper.Logging.Services.ILogService;

namespace JalbeVio.Wrapper.ViewModels.Support
{
    public class SupportViewModel : BaseViewModel
    {
        private readonly ILogService _logService;
        private readonly IClearBrowserCacheService _clearBrowserCacheService;
        private readonly ISupportInfoService _supportInfoService;

        public Command DefibrillatorCommand { get; }
        public Command SmartcardReaderCommand { get; }
        public Command LoggingCommand { get; }
        public Command HttpClientCommand { get; }
        public Command LoginCommand { get; }
        public Command LogoutCommand { get; }
        public Command ClearBrowserCacheCommand { get; }
        public Command CameraCommand { get; }

        #region Properties
        private SupportDeviceInfo _deviceInfo;
        public SupportDeviceInfo DeviceInfo
        {
            get => _deviceInfo;
            set => SetProperty(ref _deviceInfo, value);
        }
        private SupportAmbuwebInfo _ambuwebInfo;
        public SupportAmbuwebInfo AmbuwebInfo
        {
            get => _ambuwebInfo;
            set => SetProperty(ref _ambuwebInfo, value);
        }
        private SupportSettingInfo _settingInfo;
        public SupportSettingInfo SettingInfo
        {
            get => _settingInfo;
            set => SetProperty(ref _settingInfo, value);
        }

        public IdentityCredentials _identityCredentials;
        public IdentityCredentials IdentityCredentials
        {
            get => _identityCredentials;
            set => SetProperty(ref _identityCredentials, value);
        }

        public bool _isAuthenticated;
        public bool IsAuthenticated
        {
            get => _isAuthenticated;
            set => SetProperty(ref _isAuthenticated, value);
        }
        public Token _token;
        public Token Token
        {
            get => _token;
            set => SetProperty(ref _token, value);
        }
        #endregion Properties


        public SupportViewModel(IClearBrowserCacheService clearBrowserCacheService, ISupportInfoService supportInfoService) : base(NLog.LogManager.GetCurrentClassLogger())
        {
            Title = "Support";

            _clearBrowserCacheService = clearBrowserCacheService;
            _supportInfoService = supportInfoService;

            DefibrillatorCommand = new Command(OnDefibrillator, () => !IsBusy);
            SmartcardReaderCommand = new Command(OnSmartcardReader, () => !IsBusy);
            LoggingCommand = new Command(OnLogging, () => !IsBusy);
            HttpClientCommand = new Command(OnHttpClient, () => !IsBusy);
            LoginCommand = new Command(OnLogin, () => !IsBusy);
            LogoutCommand = new Command(OnLogout, () => !IsBusy);
            ClearBrowserCacheCommand = new Command(OnClearBrowserCache, () => !IsBusy);
            CameraCommand = new Command(OnCamera, () => !IsBusy);

            // The three info objects are read once here and are not refreshed while the view model
            // exists.
            DeviceInfo = _supportInfoService.SupportDeviceInfo;
            AmbuwebInfo = _supportInfoService.SupportAmbuwebInfo;
            SettingInfo = _supportInfoService.SupportSettingInfo;

            IdentityCredentials = CreateCredentials();

            Token = App.Config.Token;
            // Signed in only when there is a stored token with no error that expires after now: a
            // token expiring at 10:00 counts at 09:59 but not at 10:01.
            IsAuthenticated = (Token != null && !Token.HasError && Token.ExpirationDate > DateTime.Now);
        }

        /// <summary>
        /// Each call returns a new object, so assigning it replaces whatever the form had entered
        /// with only the identity URL and client id.
        /// </summary>
        private IdentityCredentials CreateCredentials()
        {
            return new IdentityCredentials { TokenUrl = App.Config.IdentityUrl, ClientId = "YOUR_CLIENT_ID" };
        }

        /// <summary>
        /// Navigation handlers resolve the target page through DependencyService and leave the busy
        /// check and error handling to SwitchPage.
        /// </summary>
        private async void OnDefibrillator()
        {
            await SwitchPage(DependencyService.Resolve<DefibrillatorPage>());
        }

        private async void OnSmartcardReader()
        {
            await SwitchPage(DependencyService.Resolve<SmartcardReaderPage>());
        }

        private async void OnLogging()
        {
            await SwitchPage(DependencyService.Resolve<LoggingPage>());
        }

        private async void OnHttpClient()
        {
            await SwitchPage(DependencyService.Resolve<HttpClientPage>());
        }

        private async void OnCamera()
        {
            await SwitchPage(DependencyService.Resolve<CameraPage>());
        }

        private async void OnLogin()
        {
            var stopWatch = new LoggingStopWatch(_logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (IsBusy) return;
            try
            {
                IsBusy = true;

                // The service is built from the entered credentials before they are replaced, so
                // the request still uses them while the form is reset at once.
                var httpService = new IdentityHttpService(IdentityCredentials);
                IdentityCredentials = CreateCredentials();

                Token = await httpService.GetNewToken();
                // Stored before it is checked, so a token with an error stays in App.Config; the
                // constructor's HasError test still treats it as signed out.
                App.Config.Token = Token;

                if (Token == null || Token.HasError)
                {
                    IsAuthenticated = false;
                    return;
                }

                var profileService = new UserProfileService(Token);
                var profile = await profileService.GetProfile();

                // With no profile the new token is unchecked: no one counts as signed in.
                if (profile == null)
                {
                    IsAuthenticated = false;
                    App.Config.Token = null;
                    return;
                }

                // System users are accepted without the supervisor lookup.
                if (profile.IsSystemUser)
                {
                    IsAuthenticated = true;
                    return;
                }

                var supervisorService = new SupervisorService(Token);
                // A null supervisor list counts as empty, so the user is refused.
                var supervisors = await supervisorService.GetSupervisors() ?? new System.Collections.Generic.List<AbiUserModel>();

                // Accepted only when the profile id matches the id of a supervisor in the list.
                IsAuthenticated = supervisors.Any(s => s.Id == profile.Id);
                // A refused user's token must not count as signed in when this screen opens again.
                if (!IsAuthenticated) App.Config.Token = null;
            }
            catch (Exception e)
            {
                // A failed sign-in leaves no one signed in, as a refused one does.
                _logger.Error(e);
                IsAuthenticated = false;
                App.Config.Token = null;
            }
            finally
            {
                IsBusy = false;
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// Signs out locally, with no network call: it clears the flag, resets the form credentials
        /// and removes the stored token.
        /// </summary>
        private void OnLogout()
        {
            var stopWatch = new LoggingStopWatch(_logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (IsBusy) return;
            try
            {
                IsBusy = true;

                IsAuthenticated = false;

                IdentityCredentials = CreateCredentials();

                App.Config.Token = null;
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
            finally
            {
                IsBusy = false;
                stopWatch.Stop();
            }
        }

        /// <summary>
        /// IsBusy is set here without checking it first. The finally block resets it whether or not
        /// Clear throws, and an exception from Clear is not caught in this method.
        /// </summary>
        private async void OnClearBrowserCache()
        {
            var stopWatch = new LoggingStopWatch(_logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);

            try
            {
                IsBusy = true;
                await _clearBrowserCacheService.Clear();
            }
            finally
            {
                IsBusy = false;
                stopWatch.Stop();
            }
        }

    }
}
