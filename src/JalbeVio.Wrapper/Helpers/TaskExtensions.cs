/*
 * Races a task against a delay and returns whichever finishes first. A timeout yields default(T)
 * without cancelling the original task.
 */
using System;
using System.Threading.Tasks;

namespace JalbeVio.Wrapper.Helpers
{
    public static class TaskExtensions
    {
        public static async Task<T> ExecuteWithTimeout<T>(this Task<T> task, int milliseconds)
        {
            return await ExecuteWithTimeout(task, TimeSpan.FromMilliseconds(milliseconds));
        }

        public static async Task<T> ExecuteWithTimeout<T>(this Task<T> task, TimeSpan timeSpan)
        {
            var timeoutTask = Task.Delay(timeSpan)
                .ContinueWith(_ => default(T));

            // WhenAny returns the winning task, and the second await unwraps it, rethrowing its
            // exception if it faulted. E.g. a 500 ms limit on a 2 s task returns null or 0.
            return await await Task.WhenAny(task, timeoutTask);
        }
    }
}
