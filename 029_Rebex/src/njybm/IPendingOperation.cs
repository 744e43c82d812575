/*
 * Contract for an in-flight buffered operation whose integer outcome surfaces through the
 * Completion task; it tracks offset, count, position, state, elapsed time and collected errors,
 * and is ended by SetResult, SetException, SetCanceled, TryComplete or Finish, with Reset
 * available for reuse.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace njybm {
    internal interface IPendingOperation {
        Task<int> Completion { get; }

        uvyyl<byte> Buffer { get; }

        long Position { get; }

        CancellationToken CancellationToken { get; }

        bool IsCompleted { get; }

        int Offset { get; }

        int Count { get; }

        OperationState State { get; }

        TimeSpan Elapsed { get; }

        IEnumerable<Exception> Errors { get; }

        zmsvz<Exception> Error { get; }
        void OnCompleted(ixytb<Exception, int> callback);
        void SetException(Exception exception);
        void SetResult(int result);
        void SetCanceled();
        void AddError(Exception exception);

        bool TryComplete();
        int Advance(int count);
        int Finish();
        void Reset();
    }
}
