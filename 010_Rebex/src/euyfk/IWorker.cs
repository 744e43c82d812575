/*
 * A disposable worker that can be started, stopped, named and cleared, and queried for its running
 * state and pending count.
 */
#nullable disable

using System;

namespace euyfk;

internal interface IWorker : IDisposable
{
    void Start();

    void Stop();

    int GetPendingCount();

    void Clear();

    void SetName(string name);

    bool IsRunning();
}
