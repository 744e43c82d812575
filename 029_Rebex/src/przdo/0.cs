using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace przdo
{
    #region sao/aur.cs -------------
    /// <summary>
    /// Task completion source. This task completion source does not need to create a Task instance,
    /// so it is less memory expensive than standard TaskCompletionSource class.
    /// <see href="https://devblogs.microsoft.com/dotnet/ensuring-integrity-of-asynchronous-task-completion/"/>.
    /// Prepared for concurrent run of async operations. Make sure that any associated IAsyncResult
    /// is completed before Reset.
    /// </summary>
    /// <typeparam name="T">The type of the result value.</typeparam>
    internal class AsyncCompletionSource<T> : INotifyCompletion
    {

        private const string NotAvailableMessage = "AsyncOperationResult is not available.";

        private Action continuation; // used for callback
        private Exception exception; // in case of failure
        private bool completed; // if true, operation was completed with success or failure
        private T result; // operation success result

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncCompletionSource{T}"/> class.
        /// </summary>
        public AsyncCompletionSource()
        {
            // The constructor shares Reset so that a fresh instance and a reused one start in the
            // same state.
            Reset();
        }

        // awaiter pattern

        /// <summary>
        /// Gets a value that indicates whether the async operation has completed.
        /// Required by await pattern.
        /// </summary>
        public bool IsCompleted
        {
            // Completion is signalled by the sentinel in the continuation slot, not by the
            // completed flag. The slot is set only after the outcome has been stored.
            get { return ReferenceEquals(this.continuation, CompletedSentinel); }
        }

        /// <summary>
        /// Gets the success result of the async operation, or throws an exception if the operation
        /// did not complete with success.
        /// Required by await pattern.
        /// </summary>
        public T GetResult()
        {
            // Calling GetResult before any Try* call throws rather than returning the default
            // value.
            if (!this.completed)
                throw new InvalidOperationException(gp.he(86221));
            if (this.exception != null)
                wijpk.oxlzu(this.exception);
            return this.result;
        }

        /// <summary>
        /// Gets awaiter that will allow us to await on ourselves.
        /// Required by await pattern.
        /// </summary>
        public AsyncCompletionSource<T> GetAwaiter()
        {
            // The source is its own awaiter, so awaiting it allocates no extra object. Only one
            // continuation can be registered per cycle.
            return this;
        }

        /// <summary>
        /// Schedules the continuation action that's invoked when the instance completes.
        /// Required by await pattern.
        /// </summary>
        /// <param name="continuation">
        /// The action to invoke when the operation completes.
        /// </param>
        public void OnCompleted(Action continuation)
        {
            SetContinuation(continuation);
        }

        /// <summary>
        /// Schedules the callback action that's invoked when the instance completes.
        /// </summary>
        /// <param name="continuation">
        /// The action to invoke when the operation completes.
        /// </param>
        public void SetCallback(Action continuation)
        {
            SetContinuation(continuation);
        }

        // completion

        /// <summary>
        /// Attempts to transition to the Completed state.
        /// </summary>
        /// <returns>
        /// true if this operation transitioned the instance to the Completed state; otherwise, false.
        /// </returns>
        /// <param name="result">
        /// The result with which to complete the operation.
        /// </param>
        public bool TrySetResult(T result)
        {
            // The completed check is not atomic. Two concurrent Try* calls could both pass it, so
            // completion is expected to come from one caller per cycle.
            if (this.completed)
                return false;
            this.result = result;
            // The result is stored before the flag and before the continuation runs, so the
            // awaiter reads a filled value in GetResult.
            this.completed = true;
            InvokeContinuation();
            return true;
        }

        /// <summary>
        /// Attempts to transition to the Completed state.
        /// </summary>
        /// <returns>
        /// true if this operation transitioned the instance to the Completed state; otherwise, false.
        /// </returns>
        /// <param name="exception">
        /// The exception with which to complete the operation.
        /// </param>
        public bool TrySetException(Exception exception)
        {
            if (this.completed)
                return false;
            this.exception = exception;
            this.completed = true;
            InvokeContinuation();
            return true;
        }

        /// <summary>
        /// Attempts to transition to the Completed state.
        /// </summary>
        /// <returns>
        /// True if this operation transitioned the instance to the Completed state; otherwise, false.
        /// </returns>
        public bool TrySetCanceled()
        {
            if (this.completed)
                return false;
            // Cancellation is stored as an exception, so GetResult surfaces it through the same
            // path as a failure.
            this.exception = new TaskCanceledException();
            this.completed = true;
            InvokeContinuation();
            return true;
        }

        /// <summary>
        /// Reset this object to its initial state so it can be reused.
        /// </summary>
        /// <remarks>
        /// This method is used only if we want to reuse task completion source.
        /// It requires that any associated IAsyncResult is completed.
        /// </remarks>
        public void Reset()
        {
            this.exception = null;
            // The slot goes back to the initial value, not null, because that value is what
            // SetContinuation compares against. A reset while a continuation is still pending
            // would drop it.
            this.continuation = lwknm.fbvyl;
            this.result = default(T);
            this.completed = false;
        }

        // helpers

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void SetContinuation(Action continuation)
        {
            var prevContinuation = this.continuation;
            // Fast path: when completion has already happened, run the continuation inline and
            // skip the interlocked exchange.
            if (ReferenceEquals(prevContinuation, CompletedSentinel))
            {
                continuation();
                return;
            }
            // Publish the continuation only while the slot still holds the initial value. If
            // completion won the race and stored the sentinel first, the exchange returns the
            // sentinel and the continuation runs here, so it is never lost.
            if (ReferenceEquals(Interlocked.CompareExchange(ref this.continuation, continuation, lwknm.fbvyl), CompletedSentinel))
            {
                continuation();
            }
        }

        private void InvokeContinuation()
        {
            // try to avoid interlocked operation if nothing else happened meanwhile.
            var prevContinuation = this.continuation;
            while (true)
            {
                if (ReferenceEquals(prevContinuation, CompletedSentinel))
                    return;

                // We need to do interlocked to synchronize with OnCompleted.
                var oldContinuation = Interlocked.CompareExchange(ref this.continuation, CompletedSentinel, prevContinuation);
                if (ReferenceEquals(oldContinuation, prevContinuation))
                {
                    // Nothing to run when no continuation was registered yet, because the slot
                    // held the initial value. A later OnCompleted or SetCallback will see the
                    // sentinel and run its continuation itself.
                    if (ReferenceEquals(oldContinuation, CompletedSentinel) || ReferenceEquals(oldContinuation, lwknm.fbvyl))
                        return;
                    // continuation needs to be called out of lock so we don't wait
                    // while the continuation code is being processed.
                    prevContinuation();
                    return;
                }
                // Another thread changed the slot between the read and the exchange, so retry with
                // the value it actually holds.
                prevContinuation = oldContinuation;
            }
        }

        /// <summary>
        /// A unique delegate instance marks completion and is compared by reference only. It is
        /// never meant to be invoked.
        /// </summary>
        private static readonly Action CompletedSentinel = () => { };
    }
    #endregion

    #region bvfo/vjj.cs -------------
    internal abstract class ChannelConstants
    {
        /// <summary>
        /// Format of the network channel description.
        /// </summary>
        public const string ChannelNameFormat = "Network channel: {0} #";

        /// <summary>
        /// FirstOneValue and SecondOneValue are both 1.
        /// </summary>
        public const int ZeroValue = 0;

        /// <summary>
        /// Message of the exception that is thrown after shutdown.
        /// </summary>
        public const string ShutdownMessage = "Cannot run operation after shutdown.";

        /// <summary>
        /// Message of the exception that is thrown on an unexpected call.
        /// </summary>
        public const string UnexpectedCallMessage = "Unexpected method call.";

        public const int FirstOneValue = 1;

        public const int SecondOneValue = 1;

        /// <summary>
        /// The exception message used when a read operation is started during another read operation.
        /// </summary>
        public const string ReadInProgressMessage = "Another read operation is in progress.";

        /// <summary>
        /// The exception message used when a write operation is started during another write operation.
        /// </summary>
        public const string WriteInProgressMessage = "Another write operation is in progress.";
    }
    #endregion
}
