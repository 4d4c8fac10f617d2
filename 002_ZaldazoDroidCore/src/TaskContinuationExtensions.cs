/*
 * Wraps ServiceStack's Success and Error helpers and adds a flag for synchronous continuations.
 * Each wrapper keeps the usual filter: Success runs only when the task completed, Error runs only
 * when it faulted, and a cancelled task runs neither.
 */
using System;
using System.Threading.Tasks;
using ServiceStack;

namespace Zaldazo.Droid.Core
{
    /// <summary>
    /// ServiceStack's Success/Error continuations, run synchronously on the completing thread when
    /// runSynchronously is set.
    /// </summary>
    public static class TaskContinuationExtensions
    {
        public static Task<T> Success<T>(this Task<T> task, Action<T> fn, bool runSynchronously)
        {
            // When runSynchronously is false, the OR adds nothing and the continuation is
            // scheduled in the normal way.
            return ServiceStack.TaskExtensions.Success(task, fn, taskOptions: TaskContinuationOptions.OnlyOnRanToCompletion | (runSynchronously ? TaskContinuationOptions.ExecuteSynchronously : TaskContinuationOptions.None));
        }

        public static Task<T> Error<T>(this Task<T> task, Action<Exception> fn, bool runSynchronously)
        {
            return ServiceStack.TaskExtensions.Error(task, fn, taskOptions: TaskContinuationOptions.OnlyOnFaulted | (runSynchronously ? TaskContinuationOptions.ExecuteSynchronously : TaskContinuationOptions.None));
        }
    }
}
