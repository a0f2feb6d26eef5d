using System;
using System.Collections.Generic;
using System.IO;
using JalbeVio.Wrapper.Droid;
using JalbeVio.Wrapper.Models;
using Plugin.Settings;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace JalbeVio.Wrapper.Tests.App
{
    /// <summary>
    /// The app started as Android starts it (MainActivity created, resumed and paused, so the
    /// activation poller is stopped), with its data folder in a temporary folder and Development
    /// mode (every service on this machine).
    /// </summary>
    public class FormsFixture
    {
        public static MainActivity Activity { get; private set; }

        public FormsFixture()
        {
            Environment.SetEnvironmentVariable("JALBEVIO_HOME", Path.Combine(Path.GetTempPath(), "jalbevio-app-tests-" + Guid.NewGuid().ToString("N")));
            CrossSettings.Current.AddOrUpdateValue("deviceMode", ((int)DeviceMode.Development).ToString());

            Activity = new MainActivity();
            Activity.PerformCreate(null);
            Activity.PerformResume();
            Activity.PerformPause();
        }

        /// <summary>
        /// MainActivity loads the NLog configuration at start; other tests may have cleared it.
        /// </summary>
        public static void EnsureLogging()
        {
            if (NLog.LogManager.Configuration == null)
                NLog.LogManager.Configuration = new NLog.Config.LoggingConfiguration();
        }

        /// <summary>
        /// Alerts a page raises while the test runs (the page must be platform enabled); each is
        /// dismissed at once, as the user would.
        /// </summary>
        public static List<AlertArguments> CaptureAlerts(object subscriber)
        {
            var alerts = new List<AlertArguments>();
            MessagingCenter.Subscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName, (page, args) =>
            {
                alerts.Add(args);
                args.SetResult(false);
            });
            return alerts;
        }

        public static void StopCapturingAlerts(object subscriber)
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName);
        }

        /// <summary>
        /// All elements below a root, depth first.
        /// </summary>
        public static IEnumerable<Element> Descendants(Element root)
        {
            foreach (var child in ((IElementController)root).LogicalChildren)
            {
                yield return child;
                foreach (var descendant in Descendants(child))
                    yield return descendant;
            }
        }
    }

    [CollectionDefinition("Forms")]
    public class FormsCollection : ICollectionFixture<FormsFixture>
    {
    }
}
