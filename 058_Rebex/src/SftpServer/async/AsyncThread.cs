/*
 * Runs a given action on one background loop whenever Run is called. Requests that arrive while
 * the action is running are merged into a single later run. The loop starts in the constructor and
 * waits for the first Run. Disposal cancels the token and then calls Run, so the waiting loop
 * wakes up, sees the cancellation and ends.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace SftpServer.async;

public class AsyncThread : IAsyncDisposable, IDisposable
{
    public AsyncThread (Action func)
    {
        _func = func;

        _workingHandle = DoRun ();
    }

    private readonly Task _workingHandle;

    private          int     _running = 0;
    private readonly object  _runSync  = new object ();

    private TaskCompletionSource<int> _tasker = new TaskCompletionSource<int> ();

    private readonly CancellationTokenSource _cts  = new CancellationTokenSource ();
    private readonly Action                  _func = null;

    public void Run ()
    {
        lock (_runSync)
        {
            Interlocked.Increment (ref _running);

            _tasker?.TrySetResult (0);
        }
    }

    private async Task DoRun ()
    {
        while (true)
        {
            await _tasker.Task.ConfigureAwait (false);

            // The count is reset before the action runs, so any Run call made during the action is
            // still recorded.
            Interlocked.Exchange (ref _running, 0);

            if (_cts.IsCancellationRequested) return;

            try { _func.Invoke (); } catch { }

            lock (_runSync)
            {
                // The completion source is replaced only when no Run call came in during the
                // action. Example: two Run calls during one execution leave _running at 2, so the
                // completed task is kept and the action runs exactly once more.
                if (Interlocked.CompareExchange (ref _running, 0, 0) == 0) _tasker = new TaskCompletionSource<int> ();
            }
        }
    }

    public ValueTask DisposeAsync ()
    {
        _cts.Cancel ();
        Run ();

        // Completes once the worker loop has observed cancellation and returned.
        return new ValueTask (_workingHandle);
    }

    public void Dispose ()
    {
        DisposeAsync ().AsTask ().Wait ();
        _workingHandle.Wait ();
    }
}
