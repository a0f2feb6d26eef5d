/*
 * Checks NLogService's file layout, level switching and zipping. xUnit creates a new class
 * instance for each test, so every test gets its own log root, named with a GUID, and a freshly
 * initialised service. Dispose detaches NLog's configuration and then deletes that root. LogText
 * flushes first so that buffered lines are on disk before the files are read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JalbeVio.Wrapper.Logging.Models;
using JalbeVio.Wrapper.Logging.NLog.Services;
using JalbeVio.Wrapper.Logging.Services;
using NLog;
using Xunit;

namespace JalbeVio.Wrapper.Tests.Logging
{
    public class NLogServiceTests : IDisposable
    {
        private class LogRoot : ILogRootPathService
        {
            /// <summary>
            /// A new GUID for each instance keeps the tests' log folders apart.
            /// </summary>
            public string RootPath { get; } = Path.Combine(Path.GetTempPath(), "jalbevio-log-" + Guid.NewGuid().ToString("N"));
        }

        private readonly LogRoot _root = new LogRoot();
        private readonly NLogService _service;
        private readonly Logger _logger = LogManager.GetLogger("NLogServiceTests");

        public NLogServiceTests()
        {
            _service = new NLogService(_root);
            // The device-id entry is what makes "dev-1" show up in the written log lines.
            _service.InitializeAndroid(typeof(NLogServiceTests).Assembly, "JalbeVio.Wrapper.Tests",
                new Dictionary<string, string> { { NLogService.KEY_DEVICE_ID, "dev-1" } });
        }

        public void Dispose()
        {
            // Dropping the configuration releases NLog's file targets before the folder is
            // deleted.
            LogManager.Configuration = null;
            Directory.Delete(_root.RootPath, true);
        }

        private string LogText()
        {
            LogManager.Flush();
            return string.Concat(Directory.GetFiles(_service.LogPath).Select(File.ReadAllText));
        }

        [Fact]
        public void WritesUnderRootLogsAndFollowsTheLevelThroughOffAndBack()
        {
            _logger.Debug("first debug");
            // A single log file has to exist, and it has to sit under the root's logs folder.
            Assert.StartsWith(Path.Combine(_root.RootPath, "logs"), Directory.GetFiles(_service.LogPath).Single());
            Assert.Contains("first debug", LogText());
            Assert.Contains("dev-1", LogText());

            // Setting Off twice in a row must still let a later level come back.
            _service.ChangeLogLevel(LogLevelValue.Off);
            _service.ChangeLogLevel(LogLevelValue.Off);
            // Under Off even Fatal is dropped, and under Info a Debug line is dropped.
            _logger.Fatal("while off");
            _service.ChangeLogLevel(LogLevelValue.Info);
            _logger.Debug("debug after info");
            _logger.Info("info after off");

            var text = LogText();
            Assert.DoesNotContain("while off", text);
            Assert.DoesNotContain("debug after info", text);
            Assert.Contains("info after off", text);
        }

        [Fact]
        public void ZipBundlesLogsUnderTheDeviceNameAndRemovesTheArchive()
        {
            _logger.Info("current");
            // A file written straight into the archive folder counts as an archived log.
            File.WriteAllText(Path.Combine(_service.ArchivePath, "old.log"), "archived");
            Assert.Equal(1, _service.NumberOfArchivedFiles);

            _service.Zip("dev-1");

            var zip = Assert.Single(Directory.GetFiles(_service.ZipPath));
            // The zip name is eight digits, a dash, six digits, the device name given to Zip, and
            // -nlog.zip.
            Assert.Matches(@"^\d{8}-\d{6}-dev-1-nlog\.zip$", Path.GetFileName(zip));
            // Zipping empties the archive folder and leaves one zip behind.
            Assert.Equal(0, _service.NumberOfArchivedFiles);
            Assert.Equal(1, _service.NumberOfZippedFiles);
            using (var archive = System.IO.Compression.ZipFile.OpenRead(zip))
            {
                // The zip holds both the current log and the archived file.
                Assert.Equal(new[] { "jalbevio.log", "old.log" }, archive.Entries.Select(e => e.Name).OrderBy(n => n));
            }
        }
    }
}
