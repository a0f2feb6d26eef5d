/*
 * Declares a contract only: one initialise method per platform, each taking an assembly, its name
 * and a string map of globals, plus a level change, folder paths with archived and zipped file
 * counts, and Zip.
 */
using System.Collections.Generic;
using System.Reflection;
using JalbeVio.Wrapper.Logging.Models;

namespace JalbeVio.Wrapper.Logging.Services
{
    /// <summary>
    /// Configures logging for a platform and manages the log, archive and zip folders.
    /// </summary>
    public interface ILogService
    {
        void InitializeAndroid(Assembly assembly, string assemblyName, IDictionary<string, string> globals);
        void InitializeUWP(Assembly assembly, string assemblyName, IDictionary<string, string> globals);
        void ChangeLogLevel(LogLevelValue logLevelValue);
        string LogPathRoot { get; }
        string LogPath { get; }
        string ArchivePath { get; }
        string ZipPath { get; }
        int NumberOfArchivedFiles { get; }
        int NumberOfZippedFiles { get; }
        /// <summary>
        /// Callers that pass no device id zip under the literal id "unknown".
        /// </summary>
        void Zip(string deviceId = "unknown");
    }
}
