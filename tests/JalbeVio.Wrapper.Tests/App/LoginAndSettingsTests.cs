/*
 * Drives Xamarin.Forms pages directly. The tests find entries, pickers, labels and buttons through
 * FormsFixture.Descendants, set their values, send clicks, and read the alerts that FormsFixture
 * captures through MessagingCenter. They change the shared app Config (username, password hash,
 * device mode, culture), and several restore Development mode and the nl-BE culture in finally
 * blocks so later tests see the fixture's settings again. Login is the shared helper: it reports
 * whether a LoginPage ran its success action, and later tests use it to check which credentials
 * are stored.
 */
using System.Linq;
using EasyCrypto;
using JalbeVio.Wrapper.Enums;
using JalbeVio.Wrapper.Models;
using JalbeVio.Wrapper.Pages;
using JalbeVio.Wrapper.Resources;
using JalbeVio.Wrapper.ViewModels;
using Plugin.Clipboard;
using Xamarin.Forms;
using Xunit;

namespace JalbeVio.Wrapper.Tests.App
{
    using WrapperApp = global::JalbeVio.Wrapper.App;

    [Collection("Forms")]
    public class LoginAndSettingsTests
    {
        /// <summary>
        /// Assumes the first entry is the username, the second the password, and the page has
        /// exactly one button.
        /// </summary>
        private static bool Login(string username, string password)
        {
            var accepted = false;
            // The page must be platform enabled for its alerts to reach the capture.
            var page = new LoginPage(() => accepted = true) { IsPlatformEnabled = true };
            var entries = FormsFixture.Descendants(page).OfType<Entry>().ToArray();
            entries[0].Text = username;
            entries[1].Text = password;
            FormsFixture.Descendants(page).OfType<Button>().Single().SendClicked();
            return accepted;
        }

        [Theory]
        [InlineData("crew", "secret", null)]
        [InlineData("crew", "wrong", "msg_username_password_incorrect")]
        [InlineData("other", "secret", "msg_username_password_incorrect")]
        [InlineData("", "secret", "msg_username_password_required")]
        public void LoginPage_RunsActionOnlyForStoredUserAndPassword(string username, string password, string alertKey)
        {
            WrapperApp.Config.Username = "crew";
            // Stores a salted hash of "secret", which LoginPage must check the typed password
            // against.
            WrapperApp.Config.PasswordHash = new PasswordHasher().HashPasswordAndGenerateEmbeddedSaltAsString("secret");
            var alerts = FormsFixture.CaptureAlerts(this);
            try
            {
                // The action must run exactly when no alert is expected.
                Assert.Equal(alertKey == null, Login(username, password));
                // Expected messages are looked up from resources by key, so they follow
                // MobileResources' current culture.
                Assert.Equal(alertKey == null ? new string[0] : new[] { MobileResources.ResourceManager.GetString(alertKey) }, alerts.Select(a => a.Message));
            }
            finally
            {
                FormsFixture.StopCapturingAlerts(this);
            }
        }

        [Fact]
        public void SettingsPage_ShowsDeviceIdAndStoresChoices()
        {
            var page = new SettingsPage(new SettingsViewModel());
            // The label text is expected to be the label resource, a space, and the DeviceId.
            Assert.Contains(FormsFixture.Descendants(page).OfType<Label>(), l => l.Text == MobileResources.label_deviceId + " " + WrapperApp.Config.DeviceId);

            var pickers = FormsFixture.Descendants(page).OfType<Picker>().ToArray();
            try
            {
                // Picker order is device mode, language, then eID reader. Selecting an item is
                // expected to update Config with no save click.
                pickers[0].SelectedItem = pickers[0].ItemsSource.Cast<DeviceModeViewModel>().Single(m => m.Value == DeviceMode.Test);
                pickers[1].SelectedItem = pickers[1].ItemsSource.Cast<LanguageViewModel>().Single(l => l.Value == "fr-BE");
                pickers[2].SelectedItem = pickers[2].ItemsSource.Cast<EidReaderPreferenceViewModel>().Single(r => r.Value == EidReaderPreference.Toughpad);

                Assert.Equal(DeviceMode.Test, WrapperApp.Config.DeviceMode);
                Assert.Equal("fr-BE", WrapperApp.Config.Culture);
                Assert.Equal(EidReaderPreference.Toughpad, WrapperApp.Config.EidReaderPreference);
            }
            finally
            {
                // Restores the fixture's mode and culture, including MobileResources.Culture, so
                // later tests compare texts in nl-BE.
                WrapperApp.Config.DeviceMode = DeviceMode.Development;
                WrapperApp.Config.Culture = "nl-BE";
                MobileResources.Culture = new System.Globalization.CultureInfo("nl-BE");
            }
        }

        [Fact]
        public void SettingsViewModel_TenthDeviceIdTapAddsExtraModes()
        {
            // Starts in Production so the test can watch the list of modes grow.
            WrapperApp.Config.DeviceMode = DeviceMode.Production;
            try
            {
                var viewModel = new SettingsViewModel();
                // Nine taps must not be enough to add modes.
                for (var i = 0; i < 9; i++)
                    viewModel.DeviceIdTappedCommand.Execute(null);
                Assert.Equal(3, viewModel.DeviceModes.Count);

                // The tenth tap is expected to append AbiTest and Development after Production,
                // Test and Preview.
                viewModel.DeviceIdTappedCommand.Execute(null);
                Assert.Equal(new[] { DeviceMode.Production, DeviceMode.Test, DeviceMode.Preview, DeviceMode.AbiTest, DeviceMode.Development }, viewModel.DeviceModes.Select(m => m.Value));
            }
            finally
            {
                WrapperApp.Config.DeviceMode = DeviceMode.Development;
            }
        }

        [Fact]
        public void SettingsPage_CopyPutsDeviceIdOnClipboard()
        {
            var page = new SettingsPage(new SettingsViewModel()) { IsPlatformEnabled = true };
            var alerts = FormsFixture.CaptureAlerts(this);
            try
            {
                FormsFixture.Descendants(page).OfType<Button>().Single(b => b.Text == MobileResources.btn_copy).SendClicked();

                // The device ID must land on the clipboard, and one alert with the copied title is
                // expected.
                Assert.Equal(WrapperApp.Config.DeviceId, CrossClipboard.Current.GetText());
                Assert.Equal(MobileResources.title_copied, alerts.Single().Title);
            }
            finally
            {
                FormsFixture.StopCapturingAlerts(this);
            }
        }

        [Theory]
        [InlineData("n3wPass", true)]
        [InlineData("other", false)]
        public void SettingsPage_SaveStoresPasswordOnlyWhenRepeatMatches(string repeat, bool saved)
        {
            WrapperApp.Config.Username = "crew";
            WrapperApp.Config.PasswordHash = new PasswordHasher().HashPasswordAndGenerateEmbeddedSaltAsString("secret");
            var page = new SettingsPage(new SettingsViewModel()) { IsPlatformEnabled = true };
            var alerts = FormsFixture.CaptureAlerts(this);
            try
            {
                // Entry order is username, new password, repeat.
                var entries = FormsFixture.Descendants(page).OfType<Entry>().ToArray();
                entries[0].Text = "medic";
                entries[1].Text = "n3wPass";
                entries[2].Text = repeat;
                FormsFixture.Descendants(page).OfType<Button>().Single(b => b.Text == MobileResources.btn_save).SendClicked();

                // Exactly one alert is expected: saved, or the passwords do not match.
                Assert.Equal(saved ? MobileResources.msg_settings_saved : MobileResources.msg_password_not_equal_repeat, alerts.Single().Message);
                // Logging in again checks which credentials are stored. On save only the new pair
                // works; otherwise only the old pair does.
                Assert.Equal(saved, Login("medic", "n3wPass"));
                Assert.Equal(!saved, Login("crew", "secret"));
            }
            finally
            {
                FormsFixture.StopCapturingAlerts(this);
            }
        }

        [Fact]
        public void SettingsPage_CancelReturnsToFrontOffice()
        {
            WrapperApp.Config.Username = "";
            // The app's main page is expected to be a MibeTroMainPage whose master page holds the
            // menu buttons in a StackLayout.
            var main = (MibeTroMainPage)new WrapperApp().MainPage;
            var menu = (StackLayout)((ContentPage)main.Master).Content;
            menu.Children.OfType<Button>().Single(b => b.Text == MobileResources.label_settings).SendClicked();
            // The settings menu button must show a SettingsPage as the detail page.
            var settings = Assert.IsType<SettingsPage>(main.Detail);

            FormsFixture.Descendants(settings).OfType<Button>().Single(b => b.Text == MobileResources.btn_cancel).SendClicked();

            // Cancel must put back a detail page holding the same shared WebView instance.
            Assert.Same(WrapperApp.Config.WebView, ((ContentPage)main.Detail).Content);
            Assert.IsType<WebView>(WrapperApp.Config.WebView);
        }
    }
}
