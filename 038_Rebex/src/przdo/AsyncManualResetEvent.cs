/*
 * Awaitable manual-reset event: waiters get the Task of the current completion source, Set calls
 * lvrod on that source, and Reset swaps in a fresh source once the current one is completed.
 * Because the source is replaced rather than changed, tasks already handed out are left untouched.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace przdo;

internal sealed class AsyncManualResetEvent : IDisposable
{
	private const string TypeName = "AsyncManualResetEvent";

	private afmuv<euinp> completionSource;

	private bool disposed;

	public AsyncManualResetEvent()
		: this(initialState: true)
	{
	}

	public AsyncManualResetEvent(bool initialState)
	{
		completionSource = new afmuv<euinp>();
		disposed = false;
		if (initialState)
		{
			completionSource.lvrod(euinp.rhdaw);
		}
	}

	public Task WaitAsync()
	{
		return completionSource.vhnpo;
	}

	public Task WaitAsync(CancellationToken cancellationToken)
	{
		return completionSource.vhnpo.WaitAsync(cancellationToken);
	}

	public void Set()
	{
		completionSource.lvrod(euinp.rhdaw);
	}

	public void Reset()
	{
		afmuv<euinp> current = completionSource;
		if (!current.vhnpo.IsCompleted)
		{
			return;
		}
		afmuv<euinp> next = new afmuv<euinp>();
		// Retries until the swap succeeds or another thread has already put an uncompleted source
		// in place, which ends the loop without a second swap.
		while (current.vhnpo.IsCompleted && Interlocked.CompareExchange(ref completionSource, next, current) != current)
		{
			current = completionSource;
		}
	}

	public void Dispose()
	{
		completionSource.kwvjw();
		disposed = true;
	}

	[Conditional("DEBUG")]
	private void CheckDisposed()
	{
		if (disposed)
		{
			throw new ObjectDisposedException("AsyncManualResetEvent");
		}
	}
}
