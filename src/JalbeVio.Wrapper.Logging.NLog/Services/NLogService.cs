/*
 * Wraps NLog for the app. One of the platform entry points loads an embedded NLog XML config,
 * choosing the production or test resource from the Environment global, then copies every supplied
 * global into NLog's global diagnostics context. The log root path also lives in that context:
 * setting it creates the logs, archive and zip folders, and the other path properties are built
 * from it. Zip bundles archived and current log files into one timestamped archive and deletes the
 * archived ones only after the zip exists. A LoggingStopWatch wraps each file operation to trace
 * its entry and duration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using JalbeVio.Wrapper.Logging.Models;
using JalbeVio.Wrapper.Logging.NLog.Utils;
using JalbeVio.Wrapper.Logging.Services;
using System.Linq;
using System.Reflection;
using System.IO.Compression;
using NLog;
using NLog.Config;

namespace JalbeVio.Wrapper.Logging.NLog.Services
{
	public class NLogService : ILogService
	{
		public const string KEY_LOG_PATH = "LogPath";
		public const string KEY_AMBUWEB_VERSION = "AmbuWebVersion";
		public const string KEY_VERSION = "Version";
		public const string KEY_DEVICE_ID = "DeviceId";
		public const string KEY_ENVIRONMENT = "Environment";
		public const string KEY_CULTURE = "Culture";
		public const string KEY_MANUFACTURER = "Manufacturer";
		public const string KEY_MODEL = "Model";
		public const string KEY_PLATFORM = "Platform";
		public const string KEY_PLATFORM_VERSION = "PlatformVersion";

		private readonly ILogRootPathService _logRootPathService;

		public NLogService(ILogRootPathService logRootPathService)
		{
			_logRootPathService = logRootPathService;
			// Assigning the root here runs the setter, so the folder tree exists as soon as the
			// service is built.
			LogPathRoot = _logRootPathService.RootPath;
		}

		public void InitializeAndroid(Assembly assembly, string assemblyName, IDictionary<string, string> globals)
		{
			// The match ignores case, so "Production" or "PRODUCTION" both pick the production
			// resource; a missing key or any other value picks the test config.
			var location = globals.ContainsKey(KEY_ENVIRONMENT) &&
			               globals[KEY_ENVIRONMENT].ToLower() == "production"
				? "JalbeVio.Wrapper.Droid.nlog.config"
				: "JalbeVio.Wrapper.Droid.nlog.test.config";

			Initialize(assembly, assemblyName, location);
			InitGlobals(globals);
		}

		public void InitializeUWP(Assembly assembly, string assemblyName, IDictionary<string, string> globals)
		{
			var location = globals.ContainsKey(KEY_ENVIRONMENT) &&
			               globals[KEY_ENVIRONMENT].ToLower() == "production"
				? "JalbeVio.Wrapper.UWP.nlog.config"
				: "JalbeVio.Wrapper.UWP.nlog.test.config";

			Initialize(assembly, assemblyName, location);
			InitGlobals(globals);
		}

		private void Initialize(Assembly assembly, string assemblyName, string location)
		{
			// The resource name must match an embedded resource in the given assembly exactly; the
			// loaded XML replaces NLog's active configuration.
			var config = assembly.GetManifestResourceStream(location);
			LogManager.Configuration = new XmlLoggingConfiguration(System.Xml.XmlReader.Create(config), null);
		}

		public void ChangeLogLevel(LogLevelValue logLevelValue)
		{
			if (logLevelValue == LogLevelValue.Off)
			{
				// Off suspends the whole factory and leaves the rules untouched.
				LogManager.LogFactory.SuspendLogging();
			}
			else
			{
				// NLog counts suspensions, so after several Off calls one resume is not enough;
				// the loop keeps resuming until logging is enabled.
				while (!LogManager.LogFactory.IsLoggingEnabled())
				{
					LogManager.LogFactory.ResumeLogging();
				}

				// Ordinals span Trace (0) to Fatal (5).
				var max = LogLevel.AllLoggingLevels.Max(p => p.Ordinal);
				var min = LogLevel.AllLoggingLevels.Min(p => p.Ordinal);
				var nLogLogLvl = LogLevelValueMapper.Map(logLevelValue);

				foreach (var rule in LogManager.LogFactory.Configuration.LoggingRules)
				{
					// Disabling from the lowest level up to and including the target, then
					// enabling from the target up, leaves the target and above on. For Warn, Trace
					// to Warn is switched off, then Warn, Error and Fatal are switched back on.
					// Running the two calls in the other order would leave the target level itself
					// disabled.
					rule.DisableLoggingForLevels(LogLevel.FromOrdinal(min), nLogLogLvl);
					rule.EnableLoggingForLevels(nLogLogLvl, LogLevel.FromOrdinal(max));
				}
			}

			// Applies the edited rules to loggers that were already created.
			LogManager.LogFactory.ReconfigExistingLoggers();
		}

		private void InitGlobals(IDictionary<string, string> globals)
		{
			if (globals == null)
			{
				return;
			}

			foreach (var k in globals.Keys)
			{
				// Existing keys are overwritten, so a later initialisation replaces earlier
				// values.
				GlobalDiagnosticsContext.Set(k, globals[k]);
			}
		}

		public string LogPathRoot
		{
			get => GlobalDiagnosticsContext.Get(KEY_LOG_PATH);
			set
			{
				try
				{
					// The root is stored before the folders are checked because LogPath,
					// ArchivePath and ZipPath are all built from it. Any failure, including a null
					// root, is swallowed, so the folders are simply not created and nothing is
					// thrown.
					GlobalDiagnosticsContext.Set(KEY_LOG_PATH, value);
					if (!Directory.Exists(LogPath))
					{
						Directory.CreateDirectory(LogPath);
					}
					if (!Directory.Exists(ArchivePath))
					{
						Directory.CreateDirectory(ArchivePath);
					}
					if (!Directory.Exists(ZipPath))
					{
						Directory.CreateDirectory(ZipPath);
					}
				}
				catch (Exception e)
				{
					// do nothing
				}
			}
		}

		/// <summary>
		/// With root R, logs go to R/logs, archives to R/logs/archive and zips to R/logs/zip.
		/// </summary>
		public string LogPath => Path.Combine(LogPathRoot, "logs");

		public string ArchivePath => Path.Combine(LogPath, "archive");

		public int NumberOfArchivedFiles
		{
			get
			{
				var count = 0;
				var stopWatch = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
				try
				{
					// Counts only top-level files; if the folder is missing or unreadable, the
					// error is logged and 0 is returned.
					count = Directory.GetFiles(ArchivePath).Count();
				}
				catch (Exception e)
				{
					Logger.Error(e);
				}
				finally
				{
					stopWatch.Stop();
				}
				return count;
			}
		}

		public string ZipPath => Path.Combine(LogPath, "zip");

		public int NumberOfZippedFiles
		{
			get
			{
				var count = 0;
				var stopWatch = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
				try
				{
					// Same fallback as the archive count: an error is logged and 0 is returned.
					count = Directory.GetFiles(ZipPath).Count();
				}
				catch (Exception e)
				{
					Logger.Error(e);
				}
				finally
				{
					stopWatch.Stop();
				}
				return count;
			}
		}

		public void Zip(string deviceId = "unknown")
		{
			var stopWatch = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
			try
			{
				// Without an archive folder nothing is zipped, even if current log files exist.
				if (Directory.Exists(ArchivePath))
				{
					var archived = Directory.GetFiles(ArchivePath).ToList();
					// GetFiles is not recursive, so the contents of the archive and zip subfolders
					// are not picked up a second time from LogPath.
					var current = Directory.GetFiles(LogPath);
					var filesToZip = archived.Concat(current).ToList();
					if (filesToZip.Count > 0)
					{
						// filename = yyyyMMdd-HHmmss-DeviceId-nlog.zip

						var fileName = $"{DateTime.Now:yyyyMMdd-HHmmss}-{deviceId}-nlog.zip";
						var fullPath = Path.Combine(ZipPath, fileName);

						if (QuickZip(filesToZip, fullPath))
						{
							// Only the archived files are deleted; current log files are zipped
							// but kept.
							CleanUpLogFiles(archived);
						}
					}
				}
			}
			catch (Exception e)
			{
				Logger.Error(e);
			}
			finally
			{
				stopWatch.Stop();
			}
		}

		private bool QuickZip(IList<string> filesToZip, string destinationZipFullPath)
		{
			var stopWatch = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
			try
			{
				// Create mode fails if a zip with this name already exists, for example after two
				// calls in the same second with the same device id. The error is caught and false
				// is returned, so no files are deleted.
				using (var archive = ZipFile.Open(destinationZipFullPath, ZipArchiveMode.Create))
				{
					foreach (var file in filesToZip)
					{
						// Entries use only the file name, so files from the archive and log
						// folders end up at one level in the zip.
						archive.CreateEntryFromFile(file, Path.GetFileName(file), CompressionLevel.Optimal);
					}
				}

				return File.Exists(destinationZipFullPath);
			}
			catch (Exception e)
			{
				Logger.Error(e);
				return false;
			}
			finally
			{
				stopWatch.Stop();
			}
		}

		private void CleanUpLogFiles(IList<string> files)
		{
			var stopWatch = new LoggingStopWatch(Logger, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
			try
			{
				for (var i = 0; i < files.Count; i++)
				{
					// Each delete has its own try, so one locked or missing file does not stop the
					// rest.
					try
					{
						File.Delete(files[i]);
					}
					catch (Exception e)
					{
						Logger.Error(e);
					}
				}
			}
			catch (Exception e)
			{
				Logger.Error(e);
			}
			finally
			{
				stopWatch.Stop();
			}
		}

		/// <summary>
		/// Shared by all instances and passed to every stopwatch, so timing lines go through this
		/// class's logger.
		/// </summary>
		private static readonly global::NLog.ILogger Logger = LogManager.GetCurrentClassLogger();
	}
}
