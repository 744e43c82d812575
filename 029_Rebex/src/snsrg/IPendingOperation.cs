/*
 * Tracks one buffered I/O operation: its buffer, position, counts, timeout, cancellation token,
 * status and collected errors. Callers can complete, fail, cancel, advance or reset it.
 */
namespace snsrg
{
    using System;
    using System.Collections.Generic;

    internal interface IPendingOperation
    {
        isnhw<int> Task { get; }

        ookce<byte> Buffer { get; }

        long Position { get; }

        xupvm CancellationToken { get; }

        bool IsCompleted { get; }

        int BytesTransferred { get; }

        int Count { get; }

        OperationStatus Status { get; }

        TimeSpan Timeout { get; }

        IEnumerable<Exception> Errors { get; }

        dfvfy<Exception> ErrorList { get; }

        void SetResult(kocvf<Exception, int> result);

        void AddError(Exception error);

        void Complete(int bytesTransferred);

        void Cancel();

        void Fail(Exception error);

        /// <summary>
        /// TryComplete reports success as a bool, whereas Complete returns nothing and takes the
        /// transferred byte count.
        /// </summary>
        bool TryComplete();

        int Advance(int count);

        int GetRemaining();

        void Reset();
    }
}
