namespace JalbeVio.Wrapper.Logging.Models
{
    /// <summary>
    /// Log levels from most to least verbose; stored as int and sent as int by the web page.
    /// </summary>
    public enum LogLevelValue
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal,
        Off
    }
}
