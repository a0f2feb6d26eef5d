/*
 * Contract for logging at three levels, where only errors carry an Exception.
 */
using System;

namespace JalbeVio.Wrapper.Services
{
    public interface ILogService
    {
        void LogError(string message, Exception ex);
        void LogInfo(string message);
        void LogDebug(string message);
    }
}
