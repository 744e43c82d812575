/*
 * Tracked I/O operation that holds a buffer, timeout, cancellation token, timestamp, elapsed time,
 * bytes transferred and an error list, with a Completion task carrying an int. Complete, Fail,
 * SetResult and Cancel set its outcome, and TryStart, Advance, GetRemaining and Reset handle
 * progress.
 */
using System.Threading.Tasks;
using System.Threading;
using System.Collections.Generic;
using System;
using Rebex;

namespace tomjb;

internal interface IOperation
{
    Task<int> Completion { get; }
    ecugd<byte> Buffer { get; }
    long Timestamp { get; }
    CancellationToken CancellationToken { get; }
    bool IsCancelled { get; }
    int BytesTransferred { get; }
    int Timeout { get; }
    OperationState State { get; }
    TimeSpan Elapsed { get; }
    IEnumerable<Exception> Errors { get; }
    tewvh<Exception> ErrorList { get; }
    void Complete(aaqgi<System.Exception, int> result);
    void Fail(Exception error);
    void SetResult(int result);
    void Cancel();
    void AddError(Exception error);
    bool TryStart();
    int Advance(int count);
    int GetRemaining();
    void Reset();
}
