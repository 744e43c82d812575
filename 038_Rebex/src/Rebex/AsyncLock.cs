/*
 * Gives async code mutual exclusion over a semaphore with one slot: LockAsync waits for the slot
 * and yields an IDisposable whose Dispose releases it, so a holder can scope the lock with a using
 * block. A wait granted at once reuses one cached task, while a queued wait gets a new releaser
 * from a continuation. A canceled or faulted wait is rethrown as AsyncOperationException.
 */
using System;
using System.Diagnostics;
using System.Runtime;
using System.Threading;
using System.Threading.Tasks;
using Rebex.AsyncHelpers;
using Rebex.Tasks;
using AsyncOperationException = przdo.AsyncOperationException;

namespace Rebex;

internal class AsyncLock : IDisposable
{
	private const string TypeName = "AsyncLock";

	private const string WaitFailedMessage = "Async wait failed.";

	private const int MaxCount = 1;

	private readonly AsyncSemaphore semaphore;

	private readonly Task<IDisposable> cachedReleaser;

	private bool disposed;

	public AsyncLock()
	{
		semaphore = new AsyncSemaphore(1, 1);
		// Shared by every wait that completes at once; a Releaser carries no per-acquisition
		// state, so one instance serves all of them.
		cachedReleaser = TaskTools.FromResult<IDisposable>(new Releaser(semaphore, explicitRelease: true));
		disposed = false;
	}

	public Task<IDisposable> LockAsync(CancellationToken cancellationToken)
	{
		Task wait = semaphore.WaitAsync(cancellationToken);
		ThrowIfFailed(wait);
		if (wait.IsCompleted)
		{
			return cachedReleaser;
		}
		// CreateReleaser runs after the queued wait ends and checks it again for failure before
		// handing out a releaser.
		return wait.SafeContinueWith<IDisposable>(CreateReleaser);
	}

	public Task<IDisposable> LockAsync()
	{
		return LockAsync(CancellationToken.None);
	}

	public void Dispose()
	{
		if (disposed)
		{
			return;
		}
		AsyncSemaphore current = semaphore;
		if (current != null)
		{
			semaphore.Dispose();
		}
		disposed = true;
	}

	[Conditional("DEBUG")]
	private void CheckDisposed()
	{
		if (disposed)
		{
			throw new ObjectDisposedException("AsyncLock");
		}
	}

	private static void ThrowIfFailed(Task task)
	{
		if (task.IsCanceled || task.IsFaulted)
		{
			throw new AsyncOperationException("Async wait failed.", task.Exception);
		}
	}

	private IDisposable CreateReleaser(Task task)
	{
		ThrowIfFailed(task);
		return new Releaser(semaphore, explicitRelease: false);
	}

	private class Releaser : IDisposable
	{
		private readonly AsyncSemaphore semaphore;

		private readonly bool explicitRelease;

		public Releaser(AsyncSemaphore semaphore, bool explicitRelease)
		{
			if (semaphore == null)
			{
				throw new ArgumentNullException(nameof(semaphore));
			}
			this.semaphore = semaphore;
			this.explicitRelease = explicitRelease;
		}

		public void Dispose()
		{
			semaphore.Release();
		}
	}
}
