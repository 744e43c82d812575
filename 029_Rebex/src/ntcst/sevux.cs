/*
 * Holds one result or exception for an awaiter-style operation and hands it to a continuation. The
 * first call to jtimw, cvhsw or mozwn fixes the outcome and fires the continuation; later calls
 * return false. The continuation slot moves from FuncUtils.EMPTY_ACTION to a registered action and
 * then to CompletedMarker through Interlocked.CompareExchange. As a result, an action registered
 * either before or after completion runs once. jzwqv resets all state for reuse.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Utils.Functional;

namespace ntcst
{
    internal class sevux<T0>
        : INotifyCompletion
    {
        private const string NotAvailableMessage = "AsyncOperationResult is not available.";

        private static readonly Action CompletedMarker = () => { };

        private Action continuation;
        private Exception exception;
        private bool hasResult;
        private T0 result;


        public sevux()
        {
            jzwqv();
        }

        /// <summary>
        /// True only after RunContinuation has swapped in the marker, which happens after hasResult
        /// is set.
        /// </summary>
        public bool vmjzv => ReferenceEquals(continuation, CompletedMarker);

        public T0 doyqa()
        {
            if (!hasResult)
            {
                throw new InvalidOperationException(NotAvailableMessage);
            }

            // A stored exception, including the TaskCanceledException set by mozwn, is handed to
            // oievp.zfdzu before result is returned.
            if (exception != null)
            {
                oievp.zfdzu(exception);
            }

            return result;
        }

        public sevux<T0> cwltx()
            => this;

        public void OnCompleted(Action continuation)
            => RegisterContinuation(continuation);

        public void suiku(Action action)
            => RegisterContinuation(action);

        public bool jtimw(T0 value)
        {
            if (hasResult)
            {
                return false;
            }

            result = value;
            hasResult = true;

            RunContinuation();
            return true;
        }

        public bool cvhsw(Exception error)
        {
            if (hasResult)
            {
                return false;
            }

            exception = error;
            hasResult = true;

            RunContinuation();
            return true;
        }

        public bool mozwn()
        {
            if (hasResult)
            {
                return false;
            }

            exception = new TaskCanceledException();
            hasResult = true;

            RunContinuation();
            return true;
        }

        public void jzwqv()
        {
            result = default(T0);
            exception = null;
            continuation = FuncUtils.EMPTY_ACTION;
            hasResult = false;
        }


        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RegisterContinuation(Action action)
        {
            if (ReferenceEquals(continuation, CompletedMarker))
            {
                action();
                return;
            }

            // The swap only replaces the empty placeholder; if completion slipped in and left the
            // marker, the action runs here on the calling thread.
            if (ReferenceEquals(Interlocked.CompareExchange(ref continuation, action, FuncUtils.EMPTY_ACTION), CompletedMarker))
            {
                action();
            }
        }

        private void RunContinuation()
        {
            Action expected = continuation;
            if (ReferenceEquals(expected, CompletedMarker))
            {
                return;
            }

            // Retries until the marker is in place. For example, if an action is registered
            // between the read above and the swap, the first swap fails and expected becomes that
            // action. The next pass then stores the marker and invokes the action.
            while (true)
            {
                Action actual = Interlocked.CompareExchange(ref continuation, CompletedMarker, expected);
                if (ReferenceEquals(actual, expected))
                {
                    if (!ReferenceEquals(actual, CompletedMarker) && !ReferenceEquals(actual, FuncUtils.EMPTY_ACTION))
                    {
                        expected();
                    }

                    return;
                }

                expected = actual;
            }
        }
    }
}
