using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

using Rebex.Net;

namespace Rebex.Tasks
{
    /// <summary>
    /// These helpers are extension methods so that a compiler targeting .NET 4.0 finds await
    /// support and LINQ query operators on Task without any newer runtime types.
    /// </summary>
    [DebuggerStepThrough]
    internal static class TaskExtensions
    {
#if NET40 // the awaiter polyfills (left out) exist only there; newer frameworks have Task's own GetAwaiter/ConfigureAwait
        /// <summary>
        /// The awaiter is built with true, so the continuation resumes on the captured context, as
        /// a plain await of a task would.
        /// </summary>
        public static TaskAwaiter GetAwaiter(this Task task)
            => new TaskAwaiter(task, true);

        public static TaskAwaiter<TResult> GetAwaiter<TResult>(this Task<TResult> task)
            => new TaskAwaiter<TResult>(task, true);

        public static ConfiguredTaskAwaitable ConfigureAwait(this Task task, bool continueOnCapturedContext)
            => new ConfiguredTaskAwaitable(task, continueOnCapturedContext);

        public static ConfiguredTaskAwaitable<TResult> ConfigureAwait<TResult>(
            this Task<TResult> task, bool continueOnCapturedContext)
            => new ConfiguredTaskAwaitable<TResult>(task, continueOnCapturedContext);
#endif

        /// <summary>
        /// Waits for the task to finish and return the result.
        /// Rethrows stored exceptions with original stack trace.
        /// </summary>
        public static TResult GetResult<TResult>(this Task<TResult> task)
        {
            ((Task)task).GetResult();
            // The wait above already rethrew any fault or cancellation, so reading Result here
            // cannot throw an AggregateException.
            return task.Result;
        }

        /// <summary>
        /// Waits for task completion until timeout and gets the result.
        /// Rethrows stored exceptions with original stack trace.
        /// </summary>
        public static bool TryGetResult<TResult>(this Task<TResult> task, int millisecondsTimeout, out TResult result)
        {
            // On timeout the task may still be running; it is neither cancelled nor observed here.
            if (!((Task)task).TryGetResult(millisecondsTimeout))
            {
                // The default value is only a placeholder; callers must check the return value
                // before using result.
                result = default(TResult);
                return false;
            }

            result = task.Result;
            return true;
        }

        /// <summary>
        /// Waits for the task to finish and return.
        /// Rethrows stored exceptions with original stack trace.
        /// </summary>
        public static void GetResult(this Task task)
        {
            try
            {
                // Wait wraps failures in AggregateException; unwrapping the first inner exception
                // lets callers catch the same type that was thrown inside the task.
                task.Wait();
            }
            catch (AggregateException ex)
            {
                przdo.ExceptionHelper.Rethrow(ex.InnerException ?? ex);
            }

            // If Wait returns without throwing, this rejects any status other than RanToCompletion
            // instead of letting it pass silently.
            task.CheckStatus();
        }

        /// <summary>
        /// Waits for task completion until timeout and gets the result.
        /// Rethrows stored exceptions with original stack trace.
        /// </summary>
        public static bool TryGetResult(this Task task, int millisecondsTimeout)
        {
            try
            {
                // False means the timeout elapsed; an exception is rethrown only when the task
                // finished before the timeout.
                if (!task.Wait(millisecondsTimeout))
                    return false;
            }
            catch (AggregateException ex)
            {
                przdo.ExceptionHelper.Rethrow(ex.InnerException ?? ex);
            }

            task.CheckStatus();

            return true;
        }

        /// <summary>
        /// This overload passes state through a closure and always runs on TaskScheduler.Default,
        /// so it does not depend on the caller's current scheduler.
        /// </summary>
        public static Task SafeContinueWith(this Task task, Action<Task, object> continuation, object state)
        {
            if (task == null)
                throw new ArgumentNullException(nameof(task));

            if (continuation == null)
                throw new ArgumentNullException(nameof(continuation));

            return task.ContinueWith(
                prevTask =>
                    {
                        // Runs whether the previous task succeeded, faulted or was cancelled; the
                        // continuation must inspect prevTask itself.
                        continuation(prevTask, state);
                    },
                CancellationToken.None,
                TaskContinuationOptions.None,
                TaskScheduler.Default);
        }

        /// <summary>
        /// Creates a continuation that executes when the task has completed.
        /// Executes with CancellationToken.None and TaskContinuationOptions.None.
        /// </summary>
        /// <param name="task">Original task to continue.</param>
        /// <param name="continuation">An action to run when the <paramref name="task"/> completes.</param>
        /// <returns>A new continuation <see cref="Task"/>.</returns>
        public static Task SafeContinueWith(this Task task, Action<Task> continuation)
        {
            if (task == null)
                throw new ArgumentNullException(nameof(task));

            if (continuation == null)
                throw new ArgumentNullException(nameof(continuation));

            // The private overload pins TaskScheduler.Default; a plain ContinueWith would use
            // TaskScheduler.Current and could run on a UI or custom scheduler.
            return task.SafeContinueWith(continuation, CancellationToken.None, TaskContinuationOptions.None);
        }

        /// <summary>
        /// Creates a continuation that executes when the task has completed.
        /// Executes with CancellationToken.None and TaskContinuationOptions.None.
        /// </summary>
        /// <typeparam name="TContinuationResult">Result type of continuation function.</typeparam>
        /// <param name="task">Original task to continue.</param>
        /// <param name="continuation">A function to run when the <paramref name="task"/> completes.</param>
        /// <returns>A new continuation <see cref="Task"/>.</returns>
        public static Task<TContinuationResult> SafeContinueWith<TContinuationResult>(
            this Task task, Func<Task, TContinuationResult> continuation)
        {
            if (task == null)
                throw new ArgumentNullException(nameof(task));

            if (continuation == null)
                throw new ArgumentNullException(nameof(continuation));

            return task.SafeContinueWith(continuation, CancellationToken.None, TaskContinuationOptions.None);
        }

        /// <summary>
        /// Creates a continuation that executes when the task has completed.
        /// Executes with CancellationToken.None and TaskContinuationOptions.None.
        /// </summary>
        /// <typeparam name="TOriginalResult">Result type of original task.</typeparam>
        /// <typeparam name="TContinuationResult">Result type of continuation function.</typeparam>
        /// <param name="task">Original task to continue.</param>
        /// <param name="continuation">A function to run when the <paramref name="task"/> completes.</param>
        /// <returns>A new continuation <see cref="Task"/>.</returns>
        public static Task<TContinuationResult> SafeContinueWith<TOriginalResult, TContinuationResult>(
            this Task<TOriginalResult> task, Func<Task<TOriginalResult>, TContinuationResult> continuation)
        {
            if (task == null)
                throw new ArgumentNullException(nameof(task));

            if (continuation == null)
                throw new ArgumentNullException(nameof(continuation));

            return task.SafeContinueWith(continuation, CancellationToken.None, TaskContinuationOptions.None);
        }

        /// <summary>
        /// Creates a task that returns a given value.
        /// </summary>
        /// <typeparam name="TValue">Value type.</typeparam>
        /// <param name="value">A value.</param>
        /// <returns>A task returning a given value.</returns>
        public static Task<TValue> AsTask<TValue>(this TValue value)
        {
            return TaskTools.FromResult(value);
        }

        /// <summary>
        /// Returns the task as-is.
        /// </summary>
        /// <param name="task">A task.</param>
        /// <returns>Same task given as an argument.</returns>
        public static Task AsTask(this Task task)
        {
            return task;
        }

        /// <summary>
        /// Waits for the task to finish, if the task encounters an exception, rethrows the first unwrapped exception.
        /// </summary>
        /// <param name="task">Task to wait for.</param>
        public static void WaitAndRethrowFirstException(this Task task)
        {
            try
            {
                task.Wait();
            }
            catch (AggregateException aeTask1)
            {
                // Only the first inner exception is rethrown; any others in the aggregate are
                // dropped.
                przdo.ExceptionHelper.Rethrow(aeTask1.InnerExceptions.First());
            }
        }

        /// <summary>
        /// Waits for the task to finish, if the task encounters an exception, rethrows the first unwrapped exception.
        /// </summary>
        /// <param name="task">Task to wait for.</param>
        public static bool WaitAndRethrowFirstException(this Task task, TimeSpan timeout)
        {
            try
            {
                // Returns false on timeout without observing the task's outcome.
                return task.Wait(timeout);
            }
            catch (AggregateException aeTask1)
            {
                przdo.ExceptionHelper.Rethrow(aeTask1.InnerExceptions.First());
                // Never reached because Rethrow throws; it only satisfies the compiler's need for
                // a return on this path.
                return false;
            }
        }

        /// <summary>
        /// Creates a new task by projecting the source task.
        /// Allows use within LINQ from clause.
        /// </summary>
        /// <typeparam name="TA">Type of input value of the projection function.</typeparam>
        /// <typeparam name="TR">Type of result returned by the projection.</typeparam>
        /// <param name="sourceTask">Task to execute.</param>
        /// <param name="selectFunc">Value projection function to execute once the <paramref name="sourceTask"/> finishes.</param>
        /// <returns>Task executing a projection function.</returns>
        public static Task<TR> Select<TA, TR>(this Task<TA> sourceTask, Func<TA, TR> selectFunc)
        {
            if (sourceTask == null)
                throw new ArgumentNullException(nameof(sourceTask));
            if (selectFunc == null)
                throw new ArgumentNullException(nameof(selectFunc));

            // The checks run outside the async method so a null argument throws immediately
            // instead of being stored in the returned task.
            return selectImpl(sourceTask, selectFunc);
        }

        public async static Task<TR> selectImpl<TA, TR>(this Task<TA> sourceTask, Func<TA, TR> selectFunc)
        {
            // ConfigureAwait(false) keeps the projection off the caller's context; a fault or
            // cancellation of sourceTask propagates into the returned task.
            var value = await sourceTask.ConfigureAwait(false);
            return selectFunc(value);
        }

        /// <summary>
        /// Creates a new task executing and next chained to the source task.
        /// Allows use within LINQ from clause.
        /// </summary>
        /// <typeparam name="TA">Type of input value of the projection function.</typeparam>
        /// <typeparam name="TR">Type of result returned by the projection.</typeparam>
        /// <param name="sourceTask">Task to execute.</param>
        /// <param name="selectManyFunc">Value projection function to execute once the <paramref name="sourceTask"/> finishes. The resulting task is executed and chained to the source task, returning its result.</param>
        /// <returns>Task executing a projection function.</returns>
        public static Task<TR> SelectMany<TA, TR>(this Task<TA> sourceTask, Func<TA, Task<TR>> selectManyFunc)
        {
            if (sourceTask == null)
                throw new ArgumentNullException(nameof(sourceTask));
            if (selectManyFunc == null)
                throw new ArgumentNullException(nameof(selectManyFunc));

            // Arguments are checked eagerly here for the same reason as in Select.
            return selectManyImpl(sourceTask, selectManyFunc);
        }

        public async static Task<TR> selectManyImpl<TA, TR>(this Task<TA> sourceTask, Func<TA, Task<TR>> selectManyFunc)
        {
            var value = await sourceTask.ConfigureAwait(false);

            // If selectManyFunc returns null, awaiting it throws NullReferenceException, which
            // faults the returned task.
            var resultTask = selectManyFunc(value);
            return await resultTask.ConfigureAwait(false);
        }

        /// <summary>
        /// Creates a new task by projecting the source task.
        /// Allows use within LINQ from clause.
        /// </summary>
        /// <typeparam name="TA1">Type of input value of the first projection.</typeparam>
        /// <typeparam name="TA2">Type of input value of the second projection.</typeparam>
        /// <typeparam name="TR">Type of result returned by the projection function.</typeparam>
        /// <param name="sourceTask">Task to execute.</param>
        /// <param name="selectManyFunc">Value projection function to execute once the <paramref name="sourceTask"/> finishes. The projection will receive the source task result as the input.</param>
        /// <param name="projectionFunc">Value projection function to execute once the projection from <paramref name="selectManyFunc"/> finishes. The projection will receive the source task result and then result from the <paramref name="selectManyFunc"/> presented to it as inputs.</param>
        /// <returns>Task executing a the projection functions.</returns>
        public static Task<TR> SelectMany<TA1, TA2, TR>(this Task<TA1> sourceTask, Func<TA1, Task<TA2>> selectManyFunc, Func<TA1, TA2, TR> projectionFunc)
        {
            if (sourceTask == null)
                throw new ArgumentNullException(nameof(sourceTask));
            if (selectManyFunc == null)
                throw new ArgumentNullException(nameof(selectManyFunc));
            if (projectionFunc == null)
                throw new ArgumentNullException(nameof(projectionFunc));

            // This is the shape the compiler needs for two from clauses; for example, from a in t1
            // from b in f(a) select a + b runs t1, then f(a), then projects both values.
            return sourceTask.SelectMany(a1 =>
                        selectManyFunc(a1).SelectMany(a2 =>
                        projectionFunc(a1, a2).AsTask()));
        }

        /// <summary>
        /// Creates a new task executing and next chained to the source task.
        /// </summary>
        /// <typeparam name="TA">Type of input value of the projection function.</typeparam>
        /// <typeparam name="TR">Type of result returned by the projection.</typeparam>
        /// <param name="task">Task to execute.</param>
        /// <param name="bindFunc">Value projection function to execute once the <paramref name="task"/> finishes. The resulting task is executed and chained to the source task, returning its result.</param>
        /// <returns>Task executing a projection function.</returns>
        public static Task<TR> Bind<TA, TR>(this Task<TA> task, Func<TA, Task<TR>> bindFunc)
        {
            // An alias for SelectMany with one function, so it has the same null checks and error
            // propagation.
            return task.SelectMany(bindFunc);
        }

        /// <summary>
        /// Forgets about a task - once the task finishes, its resulting exception (if any) will cause an 
        /// <see cref="System.Threading.Tasks.TaskScheduler.UnobservedTaskException"/> event on the <see cref="System.Threading.Tasks.TaskScheduler"/>.
        /// </summary>
        /// <param name="task">Task to forget.</param>
        public static void Forget(this Task task)
        {
            if (task == null)
                throw new ArgumentNullException(nameof(task));

            if (task.IsCompleted)
            {
                // Reading IsFaulted marks the exception as observed, so a faulted task that has
                // already finished does not raise UnobservedTaskException.
                var ignored = task.IsFaulted;
                return;
            }

            // For a task that is still running, a continuation reads IsFaulted after completion
            // for the same reason.
            task.SafeContinueWith(prevTask =>
            {
                var ignored = prevTask.IsFaulted;
            });
        }

        private static Task SafeContinueWith(this Task task, Action<Task> action, CancellationToken cancellationToken, TaskContinuationOptions taskContinuationOptions)
        {
            return task.ContinueWith(action, cancellationToken, taskContinuationOptions, TaskScheduler.Default);
        }

        private static Task<TContinuation> SafeContinueWith<TContinuation>(this Task task, Func<Task, TContinuation> continuation, CancellationToken cancellationToken, TaskContinuationOptions taskContinuationOptions)
        {
            return task.ContinueWith(continuation, cancellationToken, taskContinuationOptions, TaskScheduler.Default);
        }

        private static Task<TContinuation> SafeContinueWith<TOriginal, TContinuation>(this Task<TOriginal> task, Func<Task<TOriginal>, TContinuation> continuation, CancellationToken cancellationToken, TaskContinuationOptions taskContinuationOptions)
        {
            return task.ContinueWith(continuation, cancellationToken, taskContinuationOptions, TaskScheduler.Default);

        }

        private static void CheckStatus(this Task task)
        {
            // Catches the case where Wait returned without an exception but the task did not
            // complete successfully, such as cancellation that was not reported as an exception.
            if (task.Status != TaskStatus.RanToCompletion)
                throw new InvalidOperationException("Unexpected task state: " + task.Status);
        }
    }
}
