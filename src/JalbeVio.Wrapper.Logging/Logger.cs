namespace JalbeVio.Wrapper.Logging
{
    /// <summary>
    /// One shared logger for code that has no class logger of its own.
    /// </summary>
    public class Logger
    {
        private static readonly Logger Instance = new Logger();
        private readonly global::NLog.ILogger _logger = global::NLog.LogManager.GetLogger("JalbeVio.Wrapper");

        public static Logger Singleton() => Instance;

        public void Debug(string message) => _logger.Debug(message);
    }
}
