/*
 * Hosts the app in a master-detail shell: the master holds a side menu, and the detail is swapped
 * between the shared dashboard web view and the settings, login, support and not-activated pages.
 * Front office navigation goes through the "frontOffice" message, which is sent both by the
 * constructor and by the menu button. App.Config.WebView is shared state that is reused across
 * navigations. The "deviceDeactivated" subscription is active only while the dashboard is the
 * current page. At startup the constructor also reports the device id, the app version and the web
 * version to analytics.
 */
using System;
using JalbeVio.Wrapper.Defibrillators;
using JalbeVio.Wrapper.Events;
using JalbeVio.Wrapper.Helpers;
using JalbeVio.Wrapper.Models;
using JalbeVio.Wrapper.Pages;
using JalbeVio.Wrapper.Pages.Support;
using JalbeVio.Wrapper.Resources;
using JalbeVio.Wrapper.Services;
using JalbeVio.Wrapper.Utils;
using JalbeVio.Wrapper.ViewModels;
using Microsoft.AppCenter.Analytics;
using Newtonsoft.Json;
using NLog;
using Xamarin.Forms;

namespace JalbeVio.Wrapper.Pages
{
    public class MibeTroMainPage : MasterDetailPage
    {
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Each CreateSideMenu call replaces these buttons, so the fields point to the buttons of
        /// the menu built most recently.
        /// </summary>
        private Button _reloadLoginButton;
        private Button _supportPageButton;

        public MibeTroMainPage()
        {
            var versionProvider = DependencyService.Resolve<IVersionProvider>();
            var appVersion = versionProvider.GetVersion();
            var buildNumber = versionProvider.GetBuildNumber();

            MasterBehavior = MasterBehavior.SplitOnPortrait;

            Master = new ContentPage
            {
                Title = $"Ambulance Reports Version {appVersion}",
                Content = CreateSideMenu(appVersion, buildNumber)
            };

            // The whole menu is rebuilt each time the master is shown or hidden, not only when the
            // page is created.
            IsPresentedChanged += (sender, args) => { ((ContentPage) Master).Content = CreateSideMenu(appVersion, buildNumber); };

            // This is a placeholder; the "frontOffice" message sent below replaces it with the
            // dashboard during construction.
            Detail = new Page();

            // The page subscribes before sending, so it receives the initial "frontOffice" message
            // sent a few lines below.
            MessagingCenter.Subscribe<NavigationMessage>(this, "frontOffice",
                _ => { NavigateToFrontOfficeDashboard(); });
            MessagingCenter.Subscribe<NavigationMessage>(this, "refreshSettings", _ => { RefreshSettingsPage(); });

            MessagingCenter.Send(new NavigationMessage(), "frontOffice");

            // This blocks the constructor until the version lookup finishes or fails (see
            // GetAmbuWebVersion).
            var ambuWebVersion = GetAmbuWebVersion();
            Analytics.TrackEvent("DeviceIdAndAppVersions",
                new DeviceIdAndAppVersionsEvent(
                    App.Config.DeviceId,
                    appVersion.ToString(),
                    ambuWebVersion,
                    buildNumber
                ));
        }

        private StackLayout CreateSideMenu(Version version, string buildNumber)
        {
            _reloadLoginButton = new Button
            {
                Text = MobileResources.label_reload_loginpage,
                Command = new Command(() => ReloadWebView()),
                IsVisible = true 
            };
            
            _supportPageButton = new Button
            {
                Text = "Support",
                Command = new Command(() => GoToSupportPage()),
                IsVisible = true  
            };

            var sideMenu = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0, HelperFunctions.DeviceOnPlatform(20, 0, 0, 0), 0, 0),
                Children =
                {
                    new Label()
                    {
                        Text = string.Format(MobileResources.label_version_1, version),
                        HorizontalTextAlignment = TextAlignment.Center
                    },
                    new Button()
                    {
                        Text = MobileResources.label_ambulance_reports,
                        Command = new Command(() => { MessagingCenter.Send(new NavigationMessage(), "frontOffice"); })
                    },
                    new Button()
                    {
                        Text = MobileResources.label_settings,
                        Command = new Command(() => ShowSettingPage())
                    },
                    _reloadLoginButton,
                    new Label {Text = ""},
                    _supportPageButton
                }
            };

            // A non-blank build number adds its label at index 1, directly under the version label
            // and above the menu buttons.
            if (!string.IsNullOrWhiteSpace(buildNumber))
            {
                var buildDateLabel = new Label
                {
                    Text = string.Format(MobileResources.label_buildDate_1, buildNumber),
                    HorizontalTextAlignment = TextAlignment.Center
                };
                sideMenu.Children.Insert(1, buildDateLabel);
            }

            return sideMenu;
        }

        private void ReloadWebView()
        {
            // Expects the shared view to be a WebView whose Source is a URL source; the casts
            // throw if it is not.
            var webView = (WebView) App.Config.WebView;
            var uri = new Uri(((UrlWebViewSource) webView.Source).Url);
            // If the current host contains "ambuweb", the page reloads in place. For any other
            // host, a new web view pointed at the dashboard URL replaces both the shared view and
            // the detail.
            if (uri.Host.Contains("ambuweb"))
                webView.Reload();
            else
            {
                var url = App.Config.ClientUrl + "/" + App.Config.Culture +
                          "/Home/FrontOffice/#/module-ambulance/dashboard";
                App.Config.WebView = new WebView
                {
                    Source = url
                };
                Detail = new ContentPage
                {
                    Content = App.Config.WebView
                };
                IsPresented = false;
            }
        }

        private void NavigateToFrontOfficeDashboard()
        {
            var url = App.Config.ClientUrl + "/" + App.Config.Culture +
                      "/Home/FrontOffice/#/module-ambulance/dashboard";
            
            // This subscription is renewed on every front office navigation (the earlier one is
            // dropped first) and removed when settings, support or the not-activated page is
            // shown, so deactivation is only handled while the front office is in use.
            MessagingCenter.Unsubscribe<DeviceStatusPoller>(this, "deviceDeactivated");
            // A deactivation message can arrive off the UI thread, so the page switch is posted to
            // the main thread.
            MessagingCenter.Subscribe(this, "deviceDeactivated", (DeviceStatusPoller poller) =>
            {
                Device.BeginInvokeOnMainThread(ShowNotActivatedPage);
            });
            
            // If the detail already shows the shared web view, only the menu is closed, so the
            // loaded page keeps its state.
            if (IsMainWebViewPage())
            {
                IsPresented = false;
                return;
            }

            // The existing web view is reused unless none exists yet or the platform is UWP, where
            // a new one is created on each navigation.
            if (App.Config.WebView == null || Device.RuntimePlatform == Device.UWP)
                App.Config.WebView = new WebView {Source = url};

            Detail = new ContentPage
            {
                Content = App.Config.WebView
            };
            IsPresented = false;
        }

        private bool IsMainWebViewPage()
        {
            // This is a reference check: it is true only when the detail's content is the same
            // instance as App.Config.WebView.
            return Detail is ContentPage page && page.Content == App.Config.WebView;
        }

        private void ShowNotActivatedPage()
        {
            // Unsubscribing means later deactivation messages are ignored until the front office
            // is opened again.
            MessagingCenter.Unsubscribe<DeviceStatusPoller>(this, "deviceDeactivated");
            // The not-activated page receives ShowSettingPage as its action, so it can lead on to
            // settings.
            Detail = new NotActivatedPage(ShowSettingPage);
        }

        private void ShowSettingPage()
        {
            MessagingCenter.Unsubscribe<DeviceStatusPoller>(this, "deviceDeactivated");
            // A blank user name together with a non-null password hash opens settings directly.
            // Every other case shows the login page first, and its callback swaps in a settings
            // page that uses the view model created here.
            if (string.IsNullOrWhiteSpace(App.Config.Username) && App.Config.PasswordHash != null)
            {
                Detail = new SettingsPage(new SettingsViewModel());
            }
            else
            {
                var vm = new SettingsViewModel();
                Detail = new LoginPage(() => { Detail = new SettingsPage(vm); });
            }

            IsPresented = false;
        }

        private void RefreshSettingsPage()
        {
            // Unlike ShowSettingPage, this leaves the menu state and the deactivation subscription
            // as they are.
            Detail = new SettingsPage(new SettingsViewModel());
        }

        private string GetAmbuWebVersion()
        {
            try
            {
                // Waits synchronously on the task, run off the UI thread so its continuations do
                // not wait for it; a slow service delays startup and a null result counts as no
                // version.
                var result = System.Threading.Tasks.Task.Run(() => App.AmbuWebInfoService.GetAmbuWebInfo()).Result;
                // A null result and any exception both give the same "No version found" text; only
                // exceptions are logged.
                if (result != null) return result.Version;
                return "No version found";
            }
            catch (Exception e)
            {
                Logger.Error(e);
                return "No version found";
            }
        }

        private void GoToSupportPage()
        {
            MessagingCenter.Unsubscribe<DeviceStatusPoller>(this, "deviceDeactivated");
            // The page is resolved before the branch, so the login callback shows this same
            // instance.
            var page = DependencyService.Resolve<SupportPage>();
            // This uses the same credential check as ShowSettingPage to decide whether login comes
            // first.
            if (string.IsNullOrWhiteSpace(App.Config.Username) && App.Config.PasswordHash != null)
                Detail = page;
            else
                Detail = new LoginPage(() => { Detail = page; });

            IsPresented = false;
        }
    }
}
