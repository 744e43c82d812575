/*
 * Runs a consume callback on a background loop each time Notify signals, one call at a time. The
 * loop starts in the constructor, and Dispose cancels it, wakes it and blocks until it ends.
 * Notify calls made while consume is running merge into one auto-reset signal, so one later pass
 * handles all of them.
 */
using Nito.AsyncEx;
using System.Threading;
using System.Threading.Tasks;
using System;
using Serilog;

namespace qdhhk;

public class AsyncNotifier : IDisposable
{
	private readonly Func<CancellationToken, Task> consume;
	private readonly CancellationTokenSource cancellation = new CancellationTokenSource();
	private readonly AsyncAutoResetEvent signal = new AsyncAutoResetEvent();
	private readonly Task loop;

	public AsyncNotifier(Func<CancellationToken, Task> consume)
	{
		this.consume = consume ?? throw new ArgumentNullException(nameof(consume));
		this.loop = RunAsync();
	}

	public void Dispose()
	{
		// Cancel before Set so the woken loop sees the request and exits instead of calling
		// consume again.
		this.cancellation.Cancel();
		this.signal.Set();
		this.loop.Wait();
	}

	public void Notify() => this.signal.Set();

	private async Task RunAsync()
	{
		while (true)
		{
			await this.signal.WaitAsync().ConfigureAwait(continueOnCapturedContext: false);
			if (this.cancellation.IsCancellationRequested)
			{
				break;
			}
			try
			{
				await this.consume(this.cancellation.Token).ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (OperationCanceledException) when (this.cancellation.IsCancellationRequested)
			{
				break;
			}
			catch (Exception ex)
			{
				Log.Error(ex, "Notifier consume method failed.");
				// The loop keeps running, so later notifications are still consumed.
			}
		}
	}
}
