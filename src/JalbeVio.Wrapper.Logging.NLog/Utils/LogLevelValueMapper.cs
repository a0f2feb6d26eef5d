/*
 * Translates the wrapper's level enum to NLog's LogLevel one-to-one for Trace through Fatal. Off,
 * and any value outside the listed cases, falls back to LogLevel.Off.
 */
using NLog;
using LogLevelValue = JalbeVio.Wrapper.Logging.Models.LogLevelValue;

namespace JalbeVio.Wrapper.Logging.NLog.Utils
{
	internal static class LogLevelValueMapper
	{

		public static global::NLog.LogLevel Map(LogLevelValue logLevelValue)
		{
			switch (logLevelValue)
			{
				case LogLevelValue.Trace:
					return LogLevel.Trace;
				case LogLevelValue.Debug:
					return LogLevel.Debug;
				case LogLevelValue.Info:
					return LogLevel.Info;
				case LogLevelValue.Warn:
					return LogLevel.Warn;
				case LogLevelValue.Error:
					return LogLevel.Error;
				case LogLevelValue.Fatal:
					return LogLevel.Fatal;
				case LogLevelValue.Off:
				default:
					return LogLevel.Off;
			}
		}
	}
}
