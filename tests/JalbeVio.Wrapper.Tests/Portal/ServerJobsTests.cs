/*
 * Drives the app's server-facing flows through its own pages, view models and services, against a
 * local portal that ServerFixture starts on a copied data file: startup analytics, activation
 * polling, support sign-in and sign-out, and the HTTP client page. The tests share app-wide state
 * through the Forms fixture: the Config token and storage, WrapperApp.TabletActivationService, and
 * the main page's detail. So each test clears what it reads first, or restores what it changed in
 * a finally block. SetActivated edits the data file the server reads, ActivationRequests counts
 * finished activation calls, and WaitFor, Shown and ButtonOf poll and query the visual tree.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;
using JalbeVio.Wrapper.Pages;
using JalbeVio.Wrapper.Pages.Support;
using JalbeVio.Wrapper.Resources;
using JalbeVio.Wrapper.Services;
using JalbeVio.Wrapper.Tests.App;
using JalbeVio.Wrapper.Tests.Server;
using JalbeVio.Wrapper.ViewModels.Support;
using NLog;
using NLog.Targets;
using Xamarin.Forms;
using Xunit;

namespace JalbeVio.Wrapper.Tests.Portal
{
    using WrapperApp = global::JalbeVio.Wrapper.App;

    /// <summary>
    /// The app's server jobs, through its own pages and services, against the portal stand-in this
    /// class starts on a copy of its data file (test collections run one at a time, so the "Server"
    /// collection's stand-in is stopped by then).
    /// </summary>
    [Collection("Forms")]
    public class ServerJobsTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture _server;

        /// <summary>
        /// Through IClassFixture, xUnit builds one ServerFixture for this class and passes it to
        /// every test instance.
        /// </summary>
        public ServerJobsTests(ServerFixture server)
        {
            _server = server;
        }

        /// <summary>
        /// Lists or unlists this device in the stand-in's activated devices (read on every request).
        /// </summary>
        private void SetActivated(bool activated)
        {
            var data = JsonNode.Parse(File.ReadAllText(_server.DataPath));
            var ids = data["activatedDeviceIds"].AsArray();
            // ToList copies the matches so the array can be changed while they are removed, and
            // every duplicate entry goes too.
            foreach (var id in ids.Where(i => (string)i == WrapperApp.Config.DeviceId).ToList())
                ids.Remove(id);
            // After the removal above, the device is listed at most once.
            if (activated)
                ids.Add(WrapperApp.Config.DeviceId);
            // The new content is written beside the data file and then moved over it, so the
            // server sees the old or the new file in one step rather than a partly written one.
            File.WriteAllText(_server.DataPath + ".new", data.ToJsonString());
            File.Move(_server.DataPath + ".new", _server.DataPath, true);
        }

        /// <summary>
        /// SpinUntil keeps checking the condition and returns false once the timeout passes.
        /// </summary>
        private static bool WaitFor(Func<bool> done, int seconds = 15) => SpinWait.SpinUntil(done, TimeSpan.FromSeconds(seconds));

        /// <summary>
        /// Shown on screen: the element and all its parents visible.
        /// </summary>
        private static bool Shown(Element element)
        {
            // The walk goes up through Parent, and any ancestor that is hidden hides the element
            // as well.
            for (; element != null; element = element.Parent)
                if (element is VisualElement visual && !visual.IsVisible)
                    return false;
            return true;
        }

        /// <summary>
        /// Single throws unless exactly one button on the page has this text.
        /// </summary>
        private static Button ButtonOf(Page page, string text) => FormsFixture.Descendants(page).OfType<Button>().Single(b => b.Text == text);

        /// <summary>
        /// The activation checks the app's HTTP client finishes (its System.Net.Http activities).
        /// </summary>
        private sealed class ActivationRequests : IDisposable
        {
            private readonly ActivityListener _listener;
            private int _count;

            public ActivationRequests()
            {
                // Listening to the System.Net.Http source with AllData sampling makes the client
                // create and stop an activity for each request, and that is what ActivityStopped
                // sees.
                _listener = new ActivityListener
                {
                    ShouldListenTo = source => source.Name == "System.Net.Http",
                    Sample = (ref ActivityCreationOptions<ActivityContext> options) => ActivitySamplingResult.AllData,
                    ActivityStopped = activity =>
                    {
                        // Only requests whose full URL contains the activation path are counted;
                        // Interlocked is needed because the callback runs on the HTTP client's
                        // threads.
                        if ((activity.GetTagItem("url.full") as string)?.Contains("/api/system/deviceregistrations/activation") == true)
                            Interlocked.Increment(ref _count);
                    }
                };
                ActivitySource.AddActivityListener(_listener);
            }

            /// <summary>
            /// Waits for the next check to end (a poll is due within 10 s), then lets the poller act on it.
            /// </summary>
            public bool Next()
            {
                // The count is taken before waiting, so only a check that ends after this call
                // counts; WaitFor's 15 s outlasts the 10 s poll interval.
                var seen = Volatile.Read(ref _count);
                var done = WaitFor(() => Volatile.Read(ref _count) > seen);
                Thread.Sleep(500);
                return done;
            }

            public void Dispose() => _listener.Dispose();
        }

        /// <summary>
        /// The app's activation service with nothing listening at its address.
        /// </summary>
        private class ServerDownActivationService : TabletActivationService
        {
            public ServerDownActivationService()
            {
                // FreePort's listener is already stopped, so requests to this port fail to
                // connect.
                Url = $"https://localhost:{ServerFixture.FreePort()}/api/system/deviceregistrations/activation";
            }
        }

        [Fact]
        public void Start_AmbuWebVersionReachesTheAnalyticsEvent()
        {
            FormsFixture.EnsureLogging();
            // The memory target keeps only each message, and the rule sends Info to Fatal lines
            // from the analytics logger into it.
            var events = new MemoryTarget("portalAnalytics") { Layout = "${message}" };
            LogManager.Configuration.AddRule(LogLevel.Info, LogLevel.Fatal, events, "AppCenter.Analytics");
            // Reconfiguring makes loggers that already exist pick up the new rule.
            LogManager.ReconfigExistingLoggers();
            try
            {
                // Building the app is what sends the event checked below.
                new WrapperApp();

                // The expected version is read from the server's own /api/info.
                var version = (string)JsonNode.Parse(new HttpClient().GetStringAsync(ServerFixture.ApiUrl + "/api/info").Result)["version"];
                var trackEvent = Assert.Single(events.Logs, l => l.StartsWith("TrackEvent DeviceIdAndAppVersions "));
                // The event value starts with the device id, the app version 1.0.0 and the server
                // version, and more fields follow after the comma.
                Assert.StartsWith($"TrackEvent DeviceIdAndAppVersions DeviceIdAndAppVersions={WrapperApp.Config.DeviceId},1.0.0,{version}, ", trackEvent);
            }
            finally
            {
                LogManager.Configuration.RemoveTarget(events.Name);
                LogManager.ReconfigExistingLoggers();
            }
        }

        [Fact]
        public void ActivationPolling_KeepsActivatedDeviceIgnoresServerDownAndSwitchesUnlistedDevice()
        {
            // DataPath is null when the fixture found a portal already running, and this test
            // cannot edit that portal's data.
            Assert.True(_server.DataPath != null, "a portal stand-in was already running on :44389: stop it, this test edits a data file of its own");
            var main = (MibeTroMainPage)FormsFixture.Activity.Application.MainPage;
            // The side menu's front-office button is found by its label among the master page's
            // buttons.
            var frontOfficeButton = ((StackLayout)((ContentPage)main.Master).Content).Children.OfType<Button>().Single(b => b.Text == MobileResources.label_ambulance_reports);
            var activationService = WrapperApp.TabletActivationService;
            SetActivated(true);
            frontOfficeButton.Command.Execute(null);
            // The detail opened by the button is kept so later checks can tell whether polling
            // replaced it.
            var frontOffice = main.Detail;
            using (var checks = new ActivationRequests())
            {
                try
                {
                    // Activated: a poll passes and the front office stays.
                    FormsFixture.Activity.PerformResume();
                    // Resuming the activity starts the polling.
                    Assert.True(checks.Next());
                    Assert.Same(frontOffice, main.Detail);

                    // Server down, device unlisted: the failed poll changes nothing.
                    WrapperApp.TabletActivationService = new ServerDownActivationService();
                    // The device is unlisted while the service points at a dead port, so only a
                    // failed poll can happen.
                    SetActivated(false);
                    Assert.True(checks.Next());
                    Assert.Same(frontOffice, main.Detail);

                    // Server back: polling went on, and the next poll shows the unlisted device.
                    WrapperApp.TabletActivationService = activationService;
                    // Putting the real service back lets the next poll read the unlisted device
                    // and switch the detail.
                    Assert.True(checks.Next());
                    Assert.IsType<NotActivatedPage>(main.Detail);
                }
                finally
                {
                    // Pausing stops the polling; then the real service, the listing and the
                    // front-office page are restored for the tests that follow.
                    FormsFixture.Activity.PerformPause();
                    WrapperApp.TabletActivationService = activationService;
                    SetActivated(true);
                    frontOfficeButton.Command.Execute(null);
                }
            }
        }

        /// <summary>
        /// Supervisor and system accounts get the tools; a crew account or a wrong password does
        /// not.
        /// </summary>
        [Theory]
        [InlineData("supervisor", "supervisor", true)]
        [InlineData("system", "system", true)]
        [InlineData("crew", "crew", false)]
        [InlineData("supervisor", "wrong", false)]
        public void SupportLogin_ShowsToolsOnlyToSupervisorsAndLogoutClearsToken(string username, string password, bool authenticated)
        {
            FormsFixture.EnsureLogging();
            // Clearing the token keeps a sign-in from an earlier test from showing tools.
            WrapperApp.Config.Token = null;
            var page = DependencyService.Resolve<SupportPage>();
            var viewModel = (SupportViewModel)page.BindingContext;
            var entries = FormsFixture.Descendants(page).OfType<Entry>().ToArray();
            // The page's first entry takes the username and the second the password.
            entries[0].Text = username;
            entries[1].Text = password;

            ButtonOf(page, "Login").Command.Execute(null);
            // Sign-in runs in the background, so the test waits until the view model is no longer
            // busy.
            Assert.True(WaitFor(() => !viewModel.IsBusy));

            // The Camera button being shown stands for the support tools being shown.
            Assert.Equal(authenticated, Shown(ButtonOf(page, "Camera")));
            if (authenticated)
            {
                Assert.False(string.IsNullOrEmpty(WrapperApp.Config.Token.TokenResponse.AccessToken));
                Assert.True(Shown(ButtonOf(page, "Logout")));
                // Signing out clears the stored token and hides the tools again on the same page.
                ButtonOf(page, "Logout").Command.Execute(null);
                Assert.Null(WrapperApp.Config.Token);
                Assert.False(Shown(ButtonOf(page, "Camera")));
            }

            // Opened again (e.g. from the side menu), the page shows no tools.
            Assert.False(Shown(ButtonOf(DependencyService.Resolve<SupportPage>(), "Camera")));
        }

        /// <summary>
        /// A new sign-in whose profile cannot be read (the API out of reach: another environment's
        /// address, while the token still comes from this machine) ends the supervisor's.
        /// </summary>
        [Fact]
        public void SupportLogin_ASignInWithoutProfileSignsTheSupervisorOut()
        {
            FormsFixture.EnsureLogging();
            WrapperApp.Config.Token = null;
            var page = DependencyService.Resolve<SupportPage>();
            var viewModel = (SupportViewModel)page.BindingContext;
            // Uses the account name as the password as well, which the supervisor and crew
            // accounts accept.
            void SignIn(string name)
            {
                var entries = FormsFixture.Descendants(page).OfType<Entry>().ToArray();
                entries[0].Text = name;
                entries[1].Text = name;
                ButtonOf(page, "Login").Command.Execute(null);
                Assert.True(WaitFor(() => !viewModel.IsBusy));
            }

            SignIn("supervisor");
            Assert.True(Shown(ButtonOf(page, "Camera")));
            // The stored device mode is Test only for the crew sign-in; the finally puts
            // Development back so later requests reach this machine's API.
            WrapperApp.Config.SetValueInStorage("deviceMode", ((int)Models.DeviceMode.Test).ToString());
            try
            {
                SignIn("crew");
            }
            finally
            {
                WrapperApp.Config.SetValueInStorage("deviceMode", ((int)Models.DeviceMode.Development).ToString());
            }

            // Both this page and a newly resolved one show no tools after the failed sign-in.
            Assert.False(Shown(ButtonOf(page, "Camera")));
            Assert.False(Shown(ButtonOf(DependencyService.Resolve<SupportPage>(), "Camera")));
        }

        [Fact]
        public void HttpClientPage_GetsTokenAndDefibrillatorSummaryPdfOfTheRecords()
        {
            FormsFixture.EnsureLogging();
            var page = DependencyService.Resolve<HttpClientPage>();
            var viewModel = (HttpClientViewModel)page.BindingContext;
            var entries = FormsFixture.Descendants(page).OfType<Entry>().ToArray();
            // On this page the fifth and sixth entries hold the username and password.
            entries[4].Text = "supervisor";
            entries[5].Text = "supervisor";
            // The labels are collected once; their texts are read again after each command.
            var labels = FormsFixture.Descendants(page).OfType<Label>().ToList();

            ButtonOf(page, "Get Token").Command.Execute(null);
            Assert.True(WaitFor(() => !viewModel.IsBusy));
            Assert.Equal("Succes", viewModel.ExecutionStatus);
            // The label that follows "Response" shows the token as 64 uppercase hex characters.
            Assert.Matches("^[0-9A-F]{64}$", labels[labels.FindIndex(l => l.Text == "Response") + 1].Text);

            ButtonOf(page, "Get Defibrillator Summary").Command.Execute(null);
            Assert.True(WaitFor(() => !viewModel.IsBusy));
            Assert.Equal("Succes", viewModel.ExecutionStatus);
            var shown = labels.Last().Text;
            // The last label shows the summary as space-separated hex bytes, which are turned back
            // into the PDF's bytes.
            var pdf = shown.Split(' ').Select(b => Convert.ToByte(b, 16)).ToArray();
            Assert.StartsWith("%PDF-", Encoding.ASCII.GetString(pdf, 0, 5));
            var content = Encoding.ASCII.GetString(new iTextSharp.text.pdf.PdfReader(pdf).GetPageContent(1));
            // PDF text is written as literal strings in parentheses, so each expected value has to
            // appear twice on the first page.
            Assert.Equal(2, Regex.Matches(content, @"\(20211250666\)").Count);
            Assert.Equal(2, Regex.Matches(content, @"\(ABC\)").Count);
        }
    }
}
