/*
 * Traces a method's entry and, at Debug, its duration. The constructor starts at once and logs
 * entry at Debug or Info, but the clock only runs when Debug is enabled. Stop, or Dispose at the
 * end of a using block, logs elapsed milliseconds only at Debug, so at Info a single entry line
 * appears.
 */
using NLog;
using NLog.Common;

namespace JalbeVio.Wrapper.Logging.NLog.Utils
{
	public class LoggingStopWatch : System.IDisposable
	{
		private global::NLog.ILogger _logger;
		private string _className;
		private string _methodName;
		private System.Diagnostics.Stopwatch _stopWatch = new System.Diagnostics.Stopwatch();

		public LoggingStopWatch(global::NLog.ILogger logger, string className, string methodName)
		{
			// A null logger falls back to one named after this class.
			_logger = logger ?? LogManager.GetCurrentClassLogger();
			_className = className ?? "No ClassName";
			_methodName = methodName ?? "No MethodName";
			Start();
		}

		private void Start()
		{
			if (_logger.IsDebugEnabled)
			{
				_stopWatch.Start();
				_logger.Debug($"{_className} : {_methodName}");
			}
			else if (_logger.IsInfoEnabled)
			{
				_logger.Info($"{_className} : {_methodName}");
			}
		}

		public void Stop()
		{
			if (_logger.IsDebugEnabled)
			{
				_stopWatch.Stop();
				_logger.Debug($"{_className} : {_methodName} : {_stopWatch.ElapsedMilliseconds} ms");
			}
		}

		public void Dispose() => Stop();
	}
}
