namespace zalbenor;

public static class TaskTimeouts
{
    public static System.Threading.Tasks.Task LogIfNotCompleted(this System.Threading.Tasks.Task task, int timeoutMs, string taskName, object caller, [System.Runtime.CompilerServices.CallerMemberName] string memberName = null)
    {
        return task;
    }

    /// <summary>
    /// Races the operation against a delay that shares one token. If the delay wins, the token is
    /// cancelled and TimeoutException is thrown without waiting for the operation. Otherwise
    /// awaiting the work rethrows its exception or cancellation. For example, with a 5-second
    /// timeout, an operation that finishes in 1 second completes normally.
    /// </summary>
    public static async System.Threading.Tasks.Task RunWithTimeout(System.Func<System.Threading.CancellationToken, System.Threading.Tasks.Task> operation, System.TimeSpan timeout)
    {
        var cancellation = new System.Threading.CancellationTokenSource();
        System.Threading.Tasks.Task work = operation(cancellation.Token);
        System.Threading.Tasks.Task delay = System.Threading.Tasks.Task.Delay(timeout, cancellation.Token);
        await System.Threading.Tasks.Task.WhenAny(work, delay).ConfigureAwait(false);
        if (!work.IsCompleted)
        {
            cancellation.Cancel();
            throw new System.TimeoutException();
        }
        await work.ConfigureAwait(false);
    }
}
