/*
 * Builds the wrapper app in-process and checks its main page: the side menu's labels and buttons,
 * the web view the detail starts on, the switch to a not-activated page when the device status
 * poller reports a deactivation, and a support command that opens a tool page with its view model.
 * Each test creates a new app, but WrapperApp.Config and WrapperApp.DeviceStatusPoller are static,
 * so what one test sets on them carries into the next.
 */
using System;
using System.Linq;
using JalbeVio.Wrapper.Pages;
using JalbeVio.Wrapper.Pages.Support;
using JalbeVio.Wrapper.Resources;
using JalbeVio.Wrapper.ViewModels.Support;
using Xamarin.Forms;
using Xunit;

namespace JalbeVio.Wrapper.Tests.App
{
    using WrapperApp = global::JalbeVio.Wrapper.App;

    /// <summary>
    /// Joins the "Forms" collection with the other test classes that drive Xamarin.Forms pages.
    /// </summary>
    [Collection("Forms")]
    public class MainPageTests
    {
        [Fact]
        public void App_ShowsSideMenuAndFrontOfficeDashboard()
        {
            var app = new WrapperApp();

            // The main page is expected to be master-detail: Master holds the side menu, Detail
            // the current content.
            var main = Assert.IsType<MibeTroMainPage>(app.MainPage);
            var menu = Assert.IsType<StackLayout>(((ContentPage)main.Master).Content);
            // Only the first two labels are compared, so labels further down the menu don't affect
            // this check.
            Assert.Equal(new[] { "versie 1.0.0", "Build date 20261213" }, menu.Children.OfType<Label>().Take(2).Select(l => l.Text));
            // Assert.Equal compares the sequences element by element, so reordering the menu
            // buttons fails the test.
            Assert.Equal(
                new[] { MobileResources.label_ambulance_reports, MobileResources.label_settings, MobileResources.label_reload_loginpage, "Support" },
                menu.Children.OfType<Button>().Select(b => b.Text));

            var webView = Assert.IsType<WebView>(((ContentPage)main.Detail).Content);
            Assert.Equal("https://localhost:44338/nl-BE/Home/FrontOffice/#/module-ambulance/dashboard", ((UrlWebViewSource)webView.Source).Url);
        }

        [Fact]
        public void NotActivatedPage_SettingsButtonOpensSettings()
        {
            // Config is static, so this empty username stays in place for later tests in the
            // process.
            WrapperApp.Config.Username = "";
            var main = (MibeTroMainPage)new WrapperApp().MainPage;

            // Detail is checked right after Send, which relies on the subscribers running during
            // the call.
            MessagingCenter.Send(WrapperApp.DeviceStatusPoller, "deviceDeactivated");
            var notActivated = Assert.IsType<NotActivatedPage>(main.Detail);
            // Single() fails if the page gains a second button.
            var button = FormsFixture.Descendants(notActivated).OfType<Button>().Single();
            Assert.Equal(MobileResources.label_settings, button.Text);
            // Runs the button's command directly, with no rendered click.
            button.Command.Execute(null);

            Assert.IsType<SettingsPage>(main.Detail);
            // Every main page heard the poller, the running app's too: back to the front office.
            MessagingCenter.Send(new Helpers.NavigationMessage(), "frontOffice");
        }

        /// <summary>
        /// Each row names a SupportViewModel command property and the page and view-model types it
        /// must put into Detail.
        /// </summary>
        [Theory]
        [InlineData(nameof(SupportViewModel.LoggingCommand), typeof(LoggingPage), typeof(LoggingViewModel))]
        public void SupportPage_OpensToolPageWithViewModelFromContainer(string command, Type pageType, Type viewModelType)
        {
            // Logging is set up before the app and the logging page are created.
            FormsFixture.EnsureLogging();
            var main = (MibeTroMainPage)new WrapperApp().MainPage;
            // The support page comes from DependencyService and its view model is read from
            // BindingContext, so the command runs on the instance the container built.
            var supportPage = DependencyService.Resolve<SupportPage>();
            var supportViewModel = Assert.IsType<SupportViewModel>(supportPage.BindingContext);

            ((Command)typeof(SupportViewModel).GetProperty(command).GetValue(supportViewModel)).Execute(null);

            // After the command, looked up by name through reflection, has run, Detail must hold
            // the tool page and its BindingContext the matching view model.
            Assert.IsType(pageType, main.Detail);
            Assert.IsType(viewModelType, main.Detail.BindingContext);
        }
    }
}
