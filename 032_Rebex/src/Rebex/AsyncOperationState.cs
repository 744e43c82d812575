/*
 * Holds the caller's begin-state object and any exception info for a pending asynchronous
 * operation, and stamps each new instance with a process-wide increasing sequence number.
 */
using System.Security.Cryptography;
using System.Threading;
using Rebex;
using Rebex.Net;

#pragma warning disable

namespace Rebex {
    /// <summary>
    /// Class holding state of pending async operation.
    /// </summary>
    class AsyncOperationState {
        private AsyncExceptionInfo mExceptionInfo;
        private readonly object mBeginState;
        private int mSequenceNumber;
        private static int sLastSequenceNumber;


        public int SequenceNumber {
            get { return this.mSequenceNumber; }
            set { this.mSequenceNumber = value; }
        }


        public object BeginState {
            get { return this.mBeginState; }
        }


        public AsyncExceptionInfo ExceptionInfo {
            get { return this.mExceptionInfo; }
            set { this.mExceptionInfo = value; }
        }


        public AsyncOperationState(object state) {
            // Interlocked.Increment gives each concurrently constructed instance a distinct
            // number; the shared counter wraps to negative past int.MaxValue.
            this.mSequenceNumber = Interlocked.Increment(ref sLastSequenceNumber);
            this.mBeginState = state;
        }
    }
}
