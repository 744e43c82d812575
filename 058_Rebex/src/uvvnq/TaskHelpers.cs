using System;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Serilog;

namespace uvvnq;

/// <summary>
/// Extension methods for tasks/threads
/// </summary>
public static class TaskHelpers
{
    /// <summary>
    /// Logs an error if the task is still running after the timeout; it never cancels or waits for
    /// it and returns the same task.
    /// </summary>
    public static Task LogIfNotCompletedWithin(this Task task, int timeoutMilliseconds, string description, object owner, [CallerMemberName] string caller = default!)
    {
        // The continuation is never awaited, so it keeps running after the caller moves on.
        Task.Delay(timeoutMilliseconds).ContinueWith(_ =>
        {
            if (!task.IsCompleted)
            {
                Log.Error(zhfjq.hbchv, owner?.GetType().Name, caller, description, timeoutMilliseconds);
            }
        });

        return task;
    }

    public static async Task RunWithTimeoutAsync(Func<CancellationToken, Task> action, TimeSpan timeout)
    {
        using var cancellation = new CancellationTokenSource();

        // The same token reaches the work and the delay, so one cancel stops both.
        var work = action(cancellation.Token);
        var delay = Task.Delay(timeout, cancellation.Token);
        await Task.WhenAny(work, delay).ConfigureAwait(false);

        // On timeout the work is only asked to cancel; when the work finishes first, its
        // exceptions are rethrown here.
        if (!work.IsCompleted)
        {
            cancellation.Cancel();
            throw new TimeoutException();
        }

        await work.ConfigureAwait(false);
    }
}
