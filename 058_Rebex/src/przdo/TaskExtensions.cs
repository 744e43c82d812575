/*
 * Helpers for background tasks: LogWhenEnded attaches an error log to a task that is not awaited,
 * and RunWithTimeout awaits work until a deadline passes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Serilog;
using System.Runtime.CompilerServices;

namespace przdo;

public static class TaskExtensions
{
    public static Task LogWhenEnded(this Task task, int lineNumber, string filePath, object service, [CallerMemberName] string memberName = null)
    {
#pragma warning disable CS4014 // Call is not awaited, execution of the current method continues before the call is completed
        task.ContinueWith(_ =>
        {
            // Faulted or canceled tasks fall through to the log; the continuation runs whatever
            // the outcome.
            if (task.IsCompletedSuccessfully)
                return;

            Log.Error("An unawaited task has unexpecedly ended - service: {service}, method: {memberName}, file: {filePath}, line: {lineNumber}", service?.GetType().Name, memberName, filePath, lineNumber);
        });
#pragma warning restore CS4014 // Call is not awaited, execution of the current method continues before the call is completed

        return task;
    }

    public static async Task RunWithTimeout(Func<CancellationToken, Task> action, TimeSpan timeout)
    {
        CancellationTokenSource cancellation = new();

        Task work = action(cancellation.Token);
        Task delay = Task.Delay(timeout, cancellation.Token);

        // WhenAny only waits for the first finisher and does not rethrow the work's exception.
        await Task.WhenAny(work, delay).ConfigureAwait(false);

        if (!work.IsCompleted)
        {
            cancellation.Cancel();
            throw new TimeoutException();
        }

        // Awaiting the finished work here surfaces its exception or cancellation to the caller.
        await work.ConfigureAwait(false);
    }
}
