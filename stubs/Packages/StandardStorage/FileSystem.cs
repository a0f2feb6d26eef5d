// Stand-in of StandardStorage (PCLStorage's successor): files of the local file system.
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace StandardStorage
{
    public interface IFile
    {
        string Path { get; }
        Task DeleteAsync(CancellationToken cancellationToken);
    }

    public interface IFileSystem
    {
        Task<IFile> GetFileFromPathAsync(string path, CancellationToken cancellationToken);
    }

    public static class FileSystem
    {
        public static IFileSystem Current { get; } = new LocalFileSystem();
    }

    /// <summary>
    /// A path that names no existing file gives null.
    /// </summary>
    public class LocalFileSystem : IFileSystem
    {
        public Task<IFile> GetFileFromPathAsync(string path, CancellationToken cancellationToken)
        {
            return Task.FromResult<IFile>(File.Exists(path) ? new LocalFile(path) : null);
        }
    }

    public class LocalFile : IFile
    {
        public string Path { get; }

        public LocalFile(string path)
        {
            Path = path;
        }

        public Task DeleteAsync(CancellationToken cancellationToken)
        {
            if (!File.Exists(Path))
                throw new FileNotFoundException("File not found", Path);
            File.Delete(Path);
            return Task.CompletedTask;
        }
    }
}
