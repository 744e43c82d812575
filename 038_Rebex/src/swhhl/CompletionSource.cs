namespace swhhl
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;

    /// Wraps a task completion source and completes it through the selected strategy.
    [DebuggerStepThrough]
    internal class CompletionSource<T0>
    {
        /// The wrapped completion source.
        private gjtog<T0> source;

        /// The strategy used to complete the source.
        private readonly uiiij<T0> strategy;

        /// <summary>
        /// Each instance starts with a fresh source and the process-wide strategy picked once per
        /// type argument.
        /// </summary>
        public CompletionSource()
        {
            source = new gjtog<T0>();
            strategy = CompletionStrategy<T0>.Default;
        }

        /// Tries to fault the task with an exception.
        public bool TrySetException(Exception exception)
        {
            // The exception hook runs only when this call completed the task and the task holds an
            // exception.
            bool result = strategy.grxwl(exception, source);
            if (result && source.hrymq.fdpey != null) {
                CompletionSource<T0>.OnExceptionSet(source.hrymq.fdpey);
            }

            return result;
        }

        /// Tries to fault the task with exceptions.
        public bool TrySetException(IEnumerable<Exception> exceptions)
        {
            // As with the single exception, the hook runs only when this call won the completion.
            bool result = strategy.lzxze(exceptions, source);
            if (result && source.hrymq.fdpey != null) {
                CompletionSource<T0>.OnExceptionSet(source.hrymq.fdpey);
            }

            return result;
        }

        /// Faults the task with an exception.
        public void SetException(Exception exception)
        {
            // The hook runs whenever the task holds an exception afterwards, even if another
            // caller set it first.
            strategy.hyrvv(exception, source);
            if (source.hrymq.fdpey != null) {
                CompletionSource<T0>.OnExceptionSet(source.hrymq.fdpey);
            }
        }

        /// Faults the task with exceptions.
        public void SetException(IEnumerable<Exception> exceptions)
        {
            strategy.slasa(exceptions, source);
            if (source.hrymq.fdpey != null) {
                CompletionSource<T0>.OnExceptionSet(source.hrymq.fdpey);
            }
        }

        /// Tries to complete the task with a result.
        public bool TrySetResult(T0 value)
        {
            return strategy.pvcap(value, source);
        }

        /// Completes the task with a result.
        public void SetResult(T0 value)
        {
            strategy.rmafo(value, source);
        }

        /// Cancels the task.
        public void SetCanceled()
        {
            // A task ended by cancellation may also hold an exception, so the hook is checked here
            // too.
            strategy.wrhpa(source);
            if (source.hrymq.fdpey != null) {
                CompletionSource<T0>.OnExceptionSet(source.hrymq.fdpey);
            }
        }

        /// Tries to cancel the task.
        public bool TrySetCanceled()
        {
            bool result = strategy.rwyrw(source);
            if (result && source.hrymq.fdpey != null) {
                CompletionSource<T0>.OnExceptionSet(source.hrymq.fdpey);
            }

            return result;
        }

        /// The task of the wrapped completion source.
        public zeodo<T0> Task
        {
            get
            {
                return source.hrymq;
            }
        }

        /// Cancels an unfinished task and starts over with a new completion source.
        public void Reset()
        {
            // An unfinished task is cancelled before it is dropped, so anyone awaiting it is not
            // left waiting.
            if (!source.hrymq.IsCompleted) {
                source.xfpon();
            }
            // The previous task is detached; callers that read Task before the reset keep the old
            // one.
            source = new gjtog<T0>();
        }

        /// Called when the task holds an exception.
        internal static void OnExceptionSet(Exception exception)
        {
        }

        /// Creates new instances.
        public static readonly mrdfz<CompletionSource<T0>> Factory = new mrdfz<CompletionSource<T0>>(() => new CompletionSource<T0>());
    }
}
