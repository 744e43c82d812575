using System;
using System.Threading;
using System.Threading.Tasks;
using Unit = Rebex.Unit;

namespace idwzl
{
    /// <summary>
    /// Contains methods for easier creation of asynchronous tasks.
    /// </summary>
    internal static class fovsm
    {
        /// <summary>
        /// Fails a task with a <see cref="TimeoutException"/> after the specified duration.
        /// </summary>
        /// <typeparam name="T">
        /// The type associated with the task.
        /// </typeparam>
        /// <param name="task">
        /// The task to time-out.
        /// </param>
        /// <param name="timeout">
        /// The time delay to wait before the task times out.
        /// </param>
        /// <returns>
        /// A task that wraps the specified task.
        /// </returns>
        public static Task<T> dhgpp<T>(this Task<T> task, TimeSpan timeout)
        {
            // A null task is rejected before the timeout is checked, so a null task with an
            // invalid timeout reports the task argument.
            if (task == null) throw new ArgumentNullException("task");
            if (timeout < TimeSpan.Zero)
            {
                // Negative timeouts are errors except the one value Timeout.InfiniteTimeSpan, which means no
                // timeout and hands back the original task unwrapped.
                if (timeout == Timeout.InfiniteTimeSpan) return task;
                throw new ArgumentOutOfRangeException("timeout");
            }

            // An already finished task cannot time out, so it is returned as is and keeps its own
            // result, fault or cancellation.
            if (task.IsCompleted) return task;
            return WithTimeoutCore<T>(task, timeout);
        }

        /// <summary>
        /// Fails a task with a <see cref="TimeoutException"/> after the specified duration.
        /// </summary>
        /// <param name="task">
        /// The task to time-out.
        /// </param>
        /// <param name="timeout">
        /// The time delay to wait before the task times out.
        /// </param>
        /// <returns>
        /// A task that wraps the specified task.
        /// </returns>
        public static Task zmkcl(this Task task, TimeSpan timeout)
        {
            if (task == null) throw new ArgumentNullException("task");
            if (timeout < TimeSpan.Zero)
            {
                // Same rule as the generic overload: only Timeout.InfiniteTimeSpan may be negative, and it
                // disables the timeout.
                if (timeout == Timeout.InfiniteTimeSpan) return task;
                throw new ArgumentOutOfRangeException("timeout");
            }

            if (task.IsCompleted) return task;
            return WithTimeoutCore(task, timeout);
        }

        /// <summary>
        /// Cancels waiting for a task when a cancellation is requested.
        /// </summary>
        /// <typeparam name="T">
        /// The type associated with the task.
        /// </typeparam>
        /// <param name="task">
        /// The task to wait for.
        /// </param>
        /// <param name="cancellationToken">
        /// The token that signals when waiting should be cancelled.
        /// </param>
        /// <returns>
        /// A cancellable task that wraps the specified task.
        /// </returns>
        public static Task<T> jwpdm<T>(this Task<T> task, CancellationToken cancellationToken)
        {
            if (task == null) throw new ArgumentNullException("task");
            // With no real token, or a task already done, there is nothing to wait on and the task
            // is returned without allocation.
            if (task.IsCompleted || cancellationToken.Equals(CancellationToken.None)) return task;

            // A token that has already fired fails here, synchronously, instead of producing a
            // cancelled task.
            cancellationToken.ThrowIfCancellationRequested();
            return WithCancellationCore<T>(task, cancellationToken);
        }

        /// <summary>
        /// Cancels waiting for a task when a cancellation is requested.
        /// </summary>
        /// <param name="task">
        /// The task to wait for.
        /// </param>
        /// <param name="cancellationToken">
        /// The token that signals when waiting should be cancelled.
        /// </param>
        /// <returns>
        /// A cancellable task that wraps the specified task.
        /// </returns>
        public static Task lnpwy(this Task task, CancellationToken cancellationToken)
        {
            if (task == null) throw new ArgumentNullException("task");
            if (task.IsCompleted || cancellationToken.Equals(CancellationToken.None)) return task;

            cancellationToken.ThrowIfCancellationRequested();
            return WithCancellationCore(task, cancellationToken);
        }

        /// <summary>
        /// Applies a time-out and a cancellation token to a task.
        /// </summary>
        /// <param name="task">
        /// The task to time-out.
        /// </param>
        /// <param name="timeout">
        /// The time delay to wait before the task times out.
        /// </param>
        /// <param name="cancellationToken">
        /// The token that signals when waiting should be cancelled.
        /// </param>
        /// <returns>
        /// A cancellable task that wraps the specified task.
        /// </returns>
        public static Task wwoui(this Task task, TimeSpan timeout, CancellationToken cancellationToken)
        {
            // The timeout is applied first and the cancellation wraps it, so whichever fires first
            // ends the wait; the inner task itself is never stopped.
            return (task.zmkcl(timeout)).lnpwy(cancellationToken);
        }

        /// <summary>
        /// Applies a time-out and a cancellation token to a task.
        /// </summary>
        /// <typeparam name="T">
        /// The type associated with the task.
        /// </typeparam>
        /// <param name="task">
        /// The task to time-out.
        /// </param>
        /// <param name="timeout">
        /// The time delay to wait before the task times out.
        /// </param>
        /// <param name="cancellationToken">
        /// The token that signals when waiting should be cancelled.
        /// </param>
        /// <returns>
        /// A cancellable task that wraps the specified task.
        /// </returns>
        public static Task<T> gcopq<T>(this Task<T> task, TimeSpan timeout, CancellationToken cancellationToken)
        {
            return (task.dhgpp<T>(timeout)).jwpdm<T>(cancellationToken);
        }

        //Wait for a task until a cancellation is requested.
        private static async Task<T> WithCancellationCore<T>(Task<T> task, CancellationToken cancellationToken)
        {
            var source = new TaskCompletionSource<T>();
            // Disposing the registration when the wait ends keeps a long-lived token from holding
            // the completion source and the task alive.
            using (cancellationToken.Register(CancellationCallback<T>.Cancel, source))
            {
                // The first await yields whichever task finished first; the second awaits that
                // winner so its result, fault or cancellation is rethrown.
                Task<T> completed = await Task.WhenAny(task, source.Task).ConfigureAwait(false);
                return await completed.ConfigureAwait(false);
            }
        }

        //Wait for a task until a cancellation is requested.
        private static async Task WithCancellationCore(Task task, CancellationToken cancellationToken)
        {
            // Unit serves only as a placeholder result type; the completion source is only ever
            // cancelled, never given a value.
            var source = new TaskCompletionSource<Unit>();
            using (cancellationToken.Register(CancellationCallback<Unit>.Cancel, source))
            {
                Task completed = await Task.WhenAny(task, source.Task).ConfigureAwait(false);
                await completed.ConfigureAwait(false);
            }
        }

        //Fail a task after a delay.
        private static async Task WithTimeoutCore(Task task, TimeSpan timeout)
        {
            using (var cts = new CancellationTokenSource())
            {
                // The delay shares the token source so that it can be stopped once the task wins
                // the race.
                Task delay = Task.Delay(timeout, cts.Token);
                Task completed = await Task.WhenAny(task, delay).ConfigureAwait(false);
                // If the delay finishes first, the wrapped task keeps running and its outcome is
                // no longer observed here.
                if (completed == delay)
                {
                    throw new TimeoutException();
                }

                //Stop the pending delay.
                cts.Cancel();
                // Awaiting the finished task rethrows its exception or cancellation instead of
                // silently completing.
                await completed.ConfigureAwait(false);
            }
        }

        //Fail a task after a delay.
        private static async Task<T> WithTimeoutCore<T>(Task<T> task, TimeSpan timeout)
        {
            using (var cts = new CancellationTokenSource())
            {
                Task delay = Task.Delay(timeout, cts.Token);
                Task completed = await Task.WhenAny(task, delay).ConfigureAwait(false);
                if (completed == delay)
                {
                    throw new TimeoutException();
                }

                //Stop the pending delay.
                cts.Cancel();
                // Awaiting the task itself rather than the winner gives typed access to the
                // result; it is already complete at this point.
                return await task.ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Provides the delegate instance for cancellation callbacks.
        /// </summary>
        /// <typeparam name="T0">
        /// The result type of the completion source to cancel.
        /// </typeparam>
        private static class CancellationCallback<T0>
        {
            /// <summary>
            /// A single cached delegate per result type avoids allocating a new closure for each
            /// registration.
            /// </summary>
            public static readonly Action<object> Cancel;
            static CancellationCallback()
            {
                Cancel = OnCancel;
            }

            /// <summary>
            /// TrySetCanceled is used because the callback may run after the completion source has
            /// already ended, and then it does nothing.
            /// </summary>
            private static void OnCancel(object state)
            {
                ((TaskCompletionSource<T0>)state).TrySetCanceled();
            }
        }
    }
}
