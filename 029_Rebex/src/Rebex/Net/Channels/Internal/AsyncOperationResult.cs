/*
 * A reusable awaitable that carries one value, exception or cancellation from the completing side
 * to a single awaiting continuation. Completion goes through a TrySet method and awaiting goes
 * through GetAwaiter and OnCompleted. Both sides meet in _continuation, which goes from the empty
 * action to either a registered continuation or the completed marker. Interlocked swaps decide
 * which side runs the continuation. Reinit returns the instance to the pending state so it can be
 * awaited again.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Utils.Functional;

namespace Rebex.Net.Channels.Internal
{
    internal class AsyncOperationResult<T> : INotifyCompletion
    {
        private const string RESULT_NOT_AVAILABLE_ERROR = "AsyncOperationResult is not available.";

        /// <summary>
        /// Unique delegate instance compared by reference; once stored in _continuation it means
        /// the operation has finished.
        /// </summary>
        private static readonly Action OPERATION_COMPLETED_MARKER = () => { };

        private Action _continuation;
        private Exception _exception;
        private bool _hasResult;

        private T _result;

        public AsyncOperationResult()
        {
            Reinit();
        }

        public bool IsCompleted => _continuation == OPERATION_COMPLETED_MARKER;

        /// <summary>
        /// Throws if called before any TrySet method has run; otherwise a stored exception
        /// (including the cancellation one) is raised instead of the value being returned.
        /// </summary>
        public T GetResult()
        {
            if (!_hasResult)
                throw new InvalidOperationException(RESULT_NOT_AVAILABLE_ERROR);

            if (_exception != null)
                _exception.Rethrow();

            return _result;
        }

        public AsyncOperationResult<T> GetAwaiter()
        {
            return this;
        }

        public void OnCompleted(Action continuation)
        {
            onCompletedCommon(continuation);
        }

        [System.Security.SecurityCritical]
        public void UnsafeOnCompleted(Action continuation)
        {
            onCompletedCommon(continuation);
        }

        /// <summary>
        /// The first TrySet call wins; later calls return false and leave the stored outcome
        /// unchanged.
        /// </summary>
        public bool TrySetResult(T result)
        {
            if (_hasResult)
                return false;

            _result = result;
            _hasResult = true;

            tryRunContinuations();
            return true;
        }

        public bool TrySetException(Exception e)
        {
            if (_hasResult)
                return false;

            _exception = e;
            _hasResult = true;

            tryRunContinuations();
            return true;
        }

        public bool TrySetCanceled()
        {
            if (_hasResult)
                return false;

            _exception = new TaskCanceledException();
            _hasResult = true;

            tryRunContinuations();
            return true;
        }

        public void Reinit()
        {
            _result = default(T);
            _exception = null;
            _continuation = FuncUtils.EMPTY_ACTION;
            _hasResult = false;
        }

        /// <summary>
        /// If completion has already happened, the continuation runs synchronously on the caller's
        /// thread.
        /// </summary>
        private void onCompletedCommon(Action continuation)
        {
            if (_continuation == OPERATION_COMPLETED_MARKER)
            {
                continuation();
                return;
            }
            // Installs the continuation only while the slot still holds the empty action; a marker
            // returned here means completion raced in, so the continuation runs now.
            if (Interlocked.CompareExchange(ref _continuation, continuation, FuncUtils.EMPTY_ACTION) ==
                OPERATION_COMPLETED_MARKER)
            {
                continuation();
            }
        }

        private void tryRunContinuations()
        {
            if (_continuation == OPERATION_COMPLETED_MARKER)
                return;

            var completedNotifier = Interlocked.CompareExchange(ref _continuation, OPERATION_COMPLETED_MARKER,
                FuncUtils.EMPTY_ACTION);

            // A non-empty value returned by the swap is a continuation registered before
            // completion, so it is invoked exactly here.
            if (completedNotifier != FuncUtils.EMPTY_ACTION)
                completedNotifier();
        }
    }
}
