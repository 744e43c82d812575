/*
 * One pending I/O request over a buffer with offset, count, position, timeout, cancellation token
 * and owner. Its int result surfaces as the Completion task next to the Complete, Cancel and Fail
 * calls. Errors gather through AddError, and TryBegin, Advance, GetRemaining and Reset manage
 * progress and reuse.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace xaaom;

internal interface IIoOperation
{
    Task<int> Completion { get; }

    pwmph<byte> Buffer { get; }

    long Position { get; }

    CancellationToken CancellationToken { get; }

    bool IsCompleted { get; }

    int Offset { get; }

    int Count { get; }

    gxwla Owner { get; }

    TimeSpan Timeout { get; }

    IEnumerable<Exception> Errors { get; }

    dqdmk<Exception> Error { get; }

    void SetContinuation(nmdip<Exception, int> continuation);

    void AddError(Exception error);

    void Complete(int result);

    void Cancel();

    void Fail(Exception error);

    bool TryBegin();

    int Advance(int count);

    int GetRemaining();

    void Reset();
}
