namespace JalbeVio.Wrapper.Logging.Services
{
    /// <summary>
    /// The platform's folder under which the log folders are laid out.
    /// </summary>
    public interface ILogRootPathService
    {
        string RootPath { get; }
    }
}
