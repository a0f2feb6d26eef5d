using NLog;

namespace JalbeVio.Wrapper.Droid
{
    /// <summary>
    /// Routes the base reader's log output to NLog under the "JalbeVio" tag.
    /// </summary>
    public abstract class BelgianEidReader : eIDReader.BelgianEidReader
    {
        protected ILogger _logger;

        public BelgianEidReader(ILogger logger)
        {
            _logger = logger;
        }

        protected override void LogError(string error)
        {
            _logger.Error("JalbeVio: " + error);
        }

        protected override void LogDebug(string debug)
        {
            _logger.Debug("JalbeVio: " + debug);
        }

        protected override void LogInfo(string info)
        {
            _logger.Info("JalbeVio: " + info);
        }
    }
}
