using System;
using System.Threading;
using System.Threading.Tasks;
using Nito.AsyncEx;
using Serilog;

namespace Rebex.SftpServer.Utils;

/// <summary>
/// Runs the producer on a background loop once for each signal; signals arriving during a run merge
/// into one further run.
/// </summary>
public class PeriodicAsync : IDisposable
{
    private readonly Func<CancellationToken, Task> _workProducer;
    private readonly Task _signalizationWorkLoopTask;

    private readonly CancellationTokenSource _cancellationTokenSource = new();
    private readonly AsyncAutoResetEvent _workStartSignal = new();

    public PeriodicAsync(Func<CancellationToken, Task> producer)
    {
        _workProducer = producer ?? throw new ArgumentNullException(nameof(producer));
        // The loop starts at once but waits for the first signal, so no work runs before a
        // callback.
        _signalizationWorkLoopTask = SignalizationLoopAsync();
    }

    public void Dispose()
    {
        // Cancel before Set so the woken loop sees cancellation and exits instead of running
        // again.
        _cancellationTokenSource.Cancel();

        _workStartSignal.Set();

        // Blocks until the loop ends; producer failures are logged by the loop and do not surface here.
        _signalizationWorkLoopTask.Wait();
    }

    public void DoWorkFinishedCallback()
    {
        _workStartSignal.Set();
    }

    private async Task SignalizationLoopAsync()
    {
        while (true)
        {
            // Wait/exit signalization
            await _workStartSignal.WaitAsync().ConfigureAwait(false);

            if (_cancellationTokenSource.IsCancellationRequested)
                return;

            // Scan work
            try
            {
                await _workProducer(_cancellationTokenSource.Token).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Log.Error(e, "Failure when trying to scan the FileSystem for changes");
                // The loop keeps running, so later callbacks still start work.
            }
        }
    }
}
