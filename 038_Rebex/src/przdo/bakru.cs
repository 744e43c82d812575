using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace przdo
{
    [DebuggerStepThrough]
    internal static class bakru
    {
        /// <summary>
        /// Synchronously waits for a task to complete.
        /// </summary>
        /// <remarks>
        /// This operation may wait for task while passing <see cref="CancellationToken.None"/>. Therefore, the caller could wait for the Task in this method for indefinitely if the cancellation is essential to the task's completion.
        /// </remarks>
        public static TResult ypzgd<TResult>(this Task<TResult> task)
        {
            // Waiting before reading Result means a fault surfaces through the same unwrapping as
            // the non-generic wait, instead of as an AggregateException from the Result getter.
            rsghs(task);
            return task.Result;
        }
        /// <summary>
        /// Returns false and sets result to default when the task does not finish within
        /// millisecondsTimeout. Otherwise result holds the completed task's value.
        /// </summary>
        public static bool kmtpx<TResult>(this Task<TResult> task, int millisecondsTimeout, out TResult result)
        {
            if (!nppey(task, millisecondsTimeout))
            {
                // The out parameter must be assigned on every path, so a timed-out call reports
                // default(TResult) rather than a partial value.
                result = default(TResult);
                return false;
            }
            result = task.Result;
            return true;
        }
        /// <summary>
        /// Blocks until the task finishes. An AggregateException is unwrapped to its first inner
        /// exception, or kept as is if it has none, before being handed to ExceptionHelper.Rethrow.
        /// </summary>
        public static void rsghs(this Task task)
        {
            try
            {
                task.Wait();
            }
            catch (AggregateException error)
            {
                ExceptionHelper.Rethrow(error.InnerException ?? error);
            }
            // Reached only if neither Wait nor the handler threw. It insists on RanToCompletion,
            // so any other final status still ends in an InvalidOperationException instead of a
            // silent return.
            EnsureRanToCompletion(task);
        }
        /// <summary>
        /// Returns false on timeout without throwing. A task that finishes in time but does not run
        /// to completion throws instead of returning true.
        /// </summary>
        public static bool nppey(this Task task, int millisecondsTimeout)
        {
            try
            {
                if (!task.Wait(millisecondsTimeout))
                {
                    // A timeout is not an error here. The task keeps running and its outcome is
                    // not observed by this call.
                    return false;
                }
            }
            catch (AggregateException error)
            {
                ExceptionHelper.Rethrow(error.InnerException ?? error);
            }
            EnsureRanToCompletion(task);
            return true;
        }
        /// <summary>
        /// A timeout of -1 (infinite) or 0 returns the original task unchanged, so 0 applies no
        /// limit at all rather than timing out at once.
        /// </summary>
        public static Task mjsng(this Task task, int millisecondsTimeout)
        {
            if (millisecondsTimeout == -1 || millisecondsTimeout == 0)
            {
                return task;
            }
            // The TimeSpan is built from milliseconds, so 1500 becomes 1.5 seconds. WaitAsync then
            // yields a task that fails with TimeoutException if the original has not finished by
            // then, while the original keeps running.
            TimeSpan timeout = new TimeSpan(0, 0, 0, 0, millisecondsTimeout);
            return task.WaitAsync(timeout);
        }
        public static Task<T> looak<T>(this Task<T> task, int millisecondsTimeout)
        {
            // Same rule as the non-generic overload: -1 and 0 both mean no timeout, and the same
            // task instance is returned.
            if (millisecondsTimeout == -1 || millisecondsTimeout == 0)
            {
                return task;
            }
            TimeSpan timeout = new TimeSpan(0, 0, 0, 0, millisecondsTimeout);
            return task.WaitAsync(timeout);
        }
        /// <summary>
        /// Determines whether the specified task instance has ran to completion.
        /// </summary>
        public static bool grvtk(this Task task)
        {
            if (task == null)
            {
                throw new ArgumentNullException(bg.ck(30448));
            }
            // IsCompleted is also true for faulted and canceled tasks, so both must be excluded to
            // mean a successful finish.
            return task.IsCompleted && !task.IsFaulted && !task.IsCanceled;
        }
        /// <summary>
        /// Determines whether the specified task instance has ended by either getting canceled or by throwing an exception.
        /// </summary>
        public static bool scjfp(this Task task)
        {
            if (task == null)
            {
                throw new ArgumentNullException(bg.ck(30448));
            }
            // True for both faulted and canceled tasks, but false while the task is still running.
            return task.IsCompleted && (task.IsFaulted || task.IsCanceled);
        }
        /// <summary>
        /// Creates a continuation that executes when the target Task completes regardless its final state.
        /// </summary>
        /// <param name="task">The target Task.</param>
        /// <param name="continuation">An action to run when the Task completes.</param>
        /// <remarks>
        /// This method doesn't caputre the current <see cref="SynchronizationContext" />.
        /// If the delegate makes changes to the UI, the caller is responsible for marshalling back to UI thread if this is called on non-UI thread.
        /// </remarks>
        public static Task ifaur(this Task task, Action<Task> continuation)
        {
            if (task == null)
            {
                throw new ArgumentNullException(bg.ck(30448));
            }
            if (continuation == null)
            {
                throw new ArgumentNullException(bg.ck(29946));
            }
            // Delegates to ContinueWithAction, which adds DenyChildAttach and uses
            // TaskScheduler.Default.
            return ContinueWithAction(task, continuation, CancellationToken.None, TaskContinuationOptions.None);
        }
        /// <summary>
        /// Creates a continuation that executes when the target Task completes regardless its final state.
        /// </summary>
        /// <param name="task">The target Task.</param>
        /// <param name="continuation">An action to run when the Task completes.</param>
        /// <param name="state">The state to be stored in <seealso cref="Task.AsyncState"/> of the continuation Task instance.</param>
        /// <remarks>
        /// This method doesn't caputre the current <see cref="SynchronizationContext" />.
        /// If the delegate makes changes to the UI, the caller is responsible for marshalling back to UI thread if this is called on non-UI thread.
        /// </remarks>
        public static Task goxty(this Task task, Action<Task, object> continuation, object state)
        {
            if (task == null)
            {
                throw new ArgumentNullException(bg.ck(30448));
            }
            if (continuation == null)
            {
                throw new ArgumentNullException(bg.ck(29946));
            }
            // DenyChildAttach stops tasks started inside the continuation with AttachedToParent
            // from delaying its completion. The state object becomes the continuation's
            // AsyncState.
            return task.ContinueWith(continuation, state, CancellationToken.None, TaskContinuationOptions.DenyChildAttach, TaskScheduler.Default);
        }
        /// <summary>
        /// Creates a continuation that executes when the target Task completes regardless its final state.
        /// </summary>
        /// <param name="task">The target Task.</param>
        /// <param name="continuation">A function to run when the Task completes.</param>
        /// <remarks>
        /// This method doesn't caputre the current <see cref="SynchronizationContext" />.
        /// If the delegate makes changes to the UI, the caller is responsible for marshalling back to UI thread if this is called on non-UI thread.
        /// </remarks>
        public static Task<TContinuationResult> yimre<TContinuationResult>(this Task task, Func<Task, TContinuationResult> continuation)
        {
            if (task == null)
            {
                throw new ArgumentNullException(bg.ck(30448));
            }
            if (continuation == null)
            {
                throw new ArgumentNullException(bg.ck(29946));
            }
            return ContinueWithFunction(task, continuation, CancellationToken.None, TaskContinuationOptions.None);
        }
        /// <summary>
        /// Creates a continuation that executes when the target Task completes regardless its final state.
        /// </summary>
        /// <param name="task">The target Task.</param>
        /// <param name="continuation">A function to run when the Task completes.</param>
        /// <remarks>
        /// This method doesn't caputre the current <see cref="SynchronizationContext" />.
        /// If the delegate makes changes to the UI, the caller is responsible for marshalling back to UI thread if this is called on non-UI thread.
        /// </remarks>
        public static Task<TContinuationResult> hkmzd<TOriginalResult, TContinuationResult>(this Task<TOriginalResult> task, Func<Task<TOriginalResult>, TContinuationResult> continuation)
        {
            if (task == null)
            {
                throw new ArgumentNullException(bg.ck(30448));
            }
            if (continuation == null)
            {
                throw new ArgumentNullException(bg.ck(29946));
            }
            return ContinueWithResultFunction(task, continuation, CancellationToken.None, TaskContinuationOptions.None);
        }
        /// <summary>
        /// Wraps an already known value in a task, so it can be returned from an async-shaped
        /// continuation.
        /// </summary>
        public static Task<TValue> gsndt<TValue>(this TValue value)
        {
            return rlpyr.owezk(value);
        }
        /// <summary>
        /// Converts <see cref="Task"/> to <see cref="Task"/>.
        /// </summary>
        public static Task tjavk(this Task task)
        {
            return task;
        }
        /// <summary>
        /// Converts <see cref="Task"/> to <see cref="ValueTask"/>.
        /// </summary>
        public static ValueTask ynsjq(this Task task)
        {
            // Wraps the task itself, so awaiting the ValueTask observes the same outcome as the
            // task.
            return new ValueTask(task);
        }
        /// <summary>
        /// Waits for the target Task to complete execution.
        /// If the underlying Task resulted in an Exception, throws the error out of <seealso cref="AggregateException"/>.
        /// </summary>
        public static void cxkkx(this Task task)
        {
            // Unlike rsghs, this does not check the final status after waiting. It relies on Wait
            // throwing for faulted and canceled tasks.
            try
            {
                task.Wait();
            }
            catch (AggregateException e)
            {
                // Only the first inner exception is passed on. Any further exceptions in the
                // aggregate are dropped.
                ExceptionHelper.Rethrow(e.InnerExceptions.First());
            }
        }
        /// <summary>
        /// Waits for the target Task to complete within the specified time duration.
        /// If the underlying Task resulted in an Exception, throws the error out of <seealso cref="AggregateException"/>.
        /// If the Task does not complete within the timeout limit, this will not treat it as an Exception and simply
        /// Returns with the return value indicating whether it resulted in time out or not.
        /// </summary>
        /// <returns>True if the time out has not occurred. False if the time out occurred.</returns>
        public static bool xqpfk(this Task task, TimeSpan timeout)
        {
            try
            {
                // Returns false on timeout without throwing. The task continues running in the
                // background.
                return task.Wait(timeout);
            }
            catch (AggregateException e)
            {
                ExceptionHelper.Rethrow(e.InnerExceptions.First());
                // Only reached if wijpk.oxlzu returns without throwing.
                return false;
            }
        }
        /// <summary>
        /// Continues the original Task with additional abilities to access the awaited
        /// result of the original Task without accessing <seealso cref="Task{TResult}.Result"/> property.
        /// </summary>
        /// <typeparam name="TA">The type of the awaited task's result.</typeparam>
        /// <typeparam name="TR">The return type of continued task by the continuation delegate.</typeparam>
        /// <param name="task">The target task to be continued.</param>
        /// <param name="continuation">An expression that executes when the original Task instance completes its execution.</param>
        public static Task<TR> zjjxy<TA, TR>(this Task<TA> task, Func<TA, TR> continuation)
        {
            if (task == null)
            {
                throw new ArgumentNullException(bg.ck(29770));
            }
            if (continuation == null)
            {
                throw new ArgumentNullException(bg.ck(29927));
            }
            // The null checks sit in this non-async wrapper so that they throw immediately at the
            // call, instead of being stored in the returned task.
            return myecy(task, continuation);
        }
        public static async Task<TR> myecy<TA, TR>(this Task<TA> task, Func<TA, TR> continuation)
        {
            // ConfigureAwait(false) means the continuation runs on whatever thread completed the
            // task, not on the caller's context. A fault or cancellation of the task flows into
            // the returned task without calling the continuation.
            return continuation(await task.ConfigureAwait(false));
        }
        /// <summary>
        /// Continues the original Task with additional abilities to access the awaited result of the original Task without accessing
        /// <seealso cref="Task{TResult}.Result" /> property.
        /// </summary>
        /// <remarks>
        /// The awaits do not capture the current context. If the callback makes changes to the UI, it's the caller's responsibility to
        /// marshal the execution back to UI thread by using techniques such as <see cref="TaskScheduler.FromCurrentSynchronizationContext"/>.
        /// </remarks>
        /// <typeparam name="TA">The type of the awaited task's result.</typeparam>
        /// <typeparam name="TR">The return type of continued task by the continuation delegate.</typeparam>
        /// <param name="task">The target task to be continued.</param>
        /// <param name="continuation">An async lambda that executes when the original Task instance completes its execution.</param>
        public static Task<TR> rhzsv<TA, TR>(this Task<TA> task, Func<TA, Task<TR>> continuation)
        {
            if (task == null)
            {
                throw new ArgumentNullException(bg.ck(29770));
            }
            if (continuation == null)
            {
                throw new ArgumentNullException(bg.ck(29842));
            }
            return reyri(task, continuation);
        }
        public static async Task<TR> reyri<TA, TR>(this Task<TA> task, Func<TA, Task<TR>> continuation)
        {
            // Both awaits skip the captured context. If the continuation throws, or returns a
            // faulted task, the returned task faults with that exception.
            return await continuation(await task.ConfigureAwait(false)).ConfigureAwait(false);
        }
        /// <summary>
        /// Chains a second asynchronous step and combines both results. For example, with a task
        /// yielding 2, nextTask a =&gt; Task.FromResult(a * 10) and a selector (a, f) =&gt; a + f,
        /// the result is 22.
        /// </summary>
        public static Task<TR> udcaa<TA1, TA2, TR>(this Task<TA1> task, Func<TA1, Task<TA2>> nextTask, Func<TA1, TA2, TR> resultSelector)
        {
            if (task == null)
            {
                throw new ArgumentNullException(bg.ck(29770));
            }
            if (nextTask == null)
            {
                throw new ArgumentNullException(bg.ck(29842));
            }
            if (resultSelector == null)
            {
                throw new ArgumentNullException(bg.ck(29853));
            }
            // The outer value a is captured by the inner lambda so the selector can see both
            // results. gsndt lifts the selector's plain value into a task for rhzsv.
            return rhzsv(task, (TA1 a) => nextTask(a).rhzsv((TA2 f) => resultSelector(a, f).gsndt()));
        }
        public static Task<TR> gadih<TA, TR>(this Task<TA> task, Func<TA, Task<TR>> continuation)
        {
            // Same behaviour as rhzsv, including its immediate null checks.
            return rhzsv(task, continuation);
        }
        /// <summary>
        /// Observes the outcome of the target Task so that its exception, if any, is not left unobserved.
        /// </summary>
        /// <remarks>
        /// If the Task has already completed, no continuation is created.
        /// </remarks>
        public static void zuqzp(this Task task)
        {
            if (task == null)
            {
                throw new ArgumentNullException(bg.ck(30448));
            }
            // An already completed task gets no continuation, so nothing is allocated and nothing
            // is scheduled.
            if (task.IsCompleted)
            {
                _ = task.Exception;
                return;
            }
            // The lambda is static so it cannot capture state. It runs on the default scheduler
            // whatever the task's outcome.
            task.ifaur(static completed => { _ = completed.Exception; });
        }
        private static Task ContinueWithAction(Task task, Action<Task> continuation, CancellationToken cancellationToken, TaskContinuationOptions continuationOptions)
        {
            // DenyChildAttach is forced on top of any caller options, so children started with
            // AttachedToParent inside the continuation cannot extend its lifetime.
            continuationOptions |= TaskContinuationOptions.DenyChildAttach;
            return task.ContinueWith(continuation, cancellationToken, continuationOptions, TaskScheduler.Default);
        }
        private static Task<TContinuation> ContinueWithFunction<TContinuation>(Task task, Func<Task, TContinuation> continuation, CancellationToken cancellationToken, TaskContinuationOptions continuationOptions)
        {
            continuationOptions |= TaskContinuationOptions.DenyChildAttach;
            return task.ContinueWith(continuation, cancellationToken, continuationOptions, TaskScheduler.Default);
        }
        private static Task<TContinuation> ContinueWithResultFunction<TOriginal, TContinuation>(Task<TOriginal> task, Func<Task<TOriginal>, TContinuation> continuation, CancellationToken cancellationToken, TaskContinuationOptions continuationOptions)
        {
            continuationOptions |= TaskContinuationOptions.DenyChildAttach;
            return task.ContinueWith(continuation, cancellationToken, continuationOptions, TaskScheduler.Default);
        }
        private static void EnsureRanToCompletion(this Task task)
        {
            if (task.Status != TaskStatus.RanToCompletion)
            {
                // The message carries the actual status, for example Faulted or Canceled, so
                // callers can tell which case occurred.
                throw new InvalidOperationException(bg.ck(29836) + task.Status);
            }
        }
    }
}
