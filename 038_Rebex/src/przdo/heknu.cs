/*
 * Extension methods that start delegates, and continuations over several tasks, on the default
 * thread-pool scheduler instead of the ambient TaskScheduler.Current. The short overloads pass no
 * cancellation token and no creation or continuation options to the fuller ones, which check their
 * arguments for null and then schedule the work.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace przdo
{
    [DebuggerStepThrough]
    internal static class heknu
    {
        public static Task<T> xgmdn<T>(this TaskFactory factory, Func<T> function)
        {
            return xszxn<T>(factory, function, CancellationToken.None, TaskCreationOptions.None);
        }
        /// <summary>
        /// Naming TaskScheduler.Default here means that a call made from inside a task running on a
        /// custom scheduler does not inherit that scheduler; the token and options go straight to
        /// StartNew.
        /// </summary>
        public static Task<T> xszxn<T>(this TaskFactory factory, Func<T> function, CancellationToken cancellationToken, TaskCreationOptions creationOptions)
        {
            if (factory == null)
            {
                throw new ArgumentNullException(bg.ck(29860));
            }
            if (function == null)
            {
                throw new ArgumentNullException(bg.ck(30238));
            }
            return Task.Factory.StartNew(function, cancellationToken, creationOptions, TaskScheduler.Default);
        }
        public static Task ypknw(this TaskFactory factory, Action action)
        {
            return rsoks(factory, action, CancellationToken.None, TaskCreationOptions.None);
        }
        public static Task rsoks(this TaskFactory factory, Action action, CancellationToken cancellationToken, TaskCreationOptions creationOptions)
        {
            if (action == null)
            {
                throw new ArgumentNullException(bg.ck(20408));
            }
            return Task.Factory.StartNew(action, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);
        }
        /// <summary>
        /// Creates a continuation that executes when all of the <see cref="Task"/> objects in the array have completed.
        /// </summary>
        public static Task tzlrg(this TaskFactory factory, Task[] tasks, Action<Task[]> continuation)
        {
            return ContinueWhenAllCore(factory, tasks, continuation, CancellationToken.None, TaskContinuationOptions.None);
        }
        /// <summary>
        /// The continuation runs once every task in the array has finished, whether it succeeded,
        /// faulted or was canceled, and it receives the tasks. ContinueWhenAll itself rejects an
        /// empty array or one holding a null element with an ArgumentException.
        /// </summary>
        private static Task ContinueWhenAllCore(this TaskFactory factory, Task[] tasks, Action<Task[]> continuation, CancellationToken cancellationToken, TaskContinuationOptions continuationOptions)
        {
            if (tasks == null)
            {
                throw new ArgumentNullException(bg.ck(30032));
            }
            if (continuation == null)
            {
                throw new ArgumentNullException(bg.ck(20408));
            }
            return factory.ContinueWhenAll(tasks, continuation, cancellationToken, continuationOptions, TaskScheduler.Default);
        }
    }
}
