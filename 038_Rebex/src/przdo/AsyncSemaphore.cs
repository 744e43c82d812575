/*
 * Counting semaphore with task-based waits: WaitAsync takes a free slot at once or queues a
 * completion source, and Release hands its slot straight to the oldest queued waiter or else
 * raises the count. The counter and queue change only under the waiters list's monitor, which
 * CancelWaiter also takes to drop a waiter whose token fired. Dispose empties the queue, calling
 * kwvjw on each source, after which the other members throw ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace przdo;

internal sealed class AsyncSemaphore : IDisposable
{
	private readonly int maxCount;

	private readonly List<afmuv<object>> waiters;

	private readonly Action<object> cancelWaiter;

	private int currentCount;

	private bool disposed;

	/// <summary>
	/// Passed to bakru.goxty together with the waiter's task and its token registration; it
	/// disposes that registration.
	/// </summary>
	private readonly Action<Task, object> disposeRegistration = (Task task, object state) =>
	{
		((CancellationTokenRegistration)state).Dispose();
	};

	public int CurrentCount
	{
		get
		{
			CheckDisposed();
			return currentCount;
		}
	}

	public int MaxCount
	{
		get
		{
			CheckDisposed();
			return maxCount;
		}
	}

	public int WaitingCount
	{
		get
		{
			CheckDisposed();
			List<afmuv<object>> a = waiters;
			bool b = false;
			try
			{
				Monitor.Enter(a, ref b);
				return waiters.Count;
			}
			finally
			{
				if (b)
				{
					Monitor.Exit(a);
				}
			}
		}
	}

	public AsyncSemaphore(int initialCount, int maxCount)
	{
		// Both counts are bounded: maxCount is at least 1 and initialCount lies from 0 to
		// maxCount, so (0, 3) starts with every slot taken.
		if (maxCount <= 0)
		{
			throw new ArgumentOutOfRangeException("maxCount");
		}
		if (initialCount > maxCount || initialCount < 0)
		{
			throw new ArgumentOutOfRangeException("initialCount");
		}
		currentCount = initialCount;
		this.maxCount = maxCount;
		waiters = new List<afmuv<object>>();
		cancelWaiter = CancelWaiter;
		disposed = false;
	}

	public void Dispose()
	{
		if (disposed)
		{
			return;
		}
		List<afmuv<object>> a = waiters;
		bool b = false;
		try
		{
			Monitor.Enter(a, ref b);
			while (waiters.Count > 0)
			{
				afmuv<object> waiter = waiters[0];
				waiters.RemoveAt(0);
				waiter.kwvjw();
			}
			disposed = true;
		}
		finally
		{
			if (b)
			{
				Monitor.Exit(a);
			}
		}
	}

	public Task WaitAsync()
	{
		return WaitAsync(CancellationToken.None);
	}

	public Task WaitAsync(CancellationToken cancellationToken)
	{
		cancellationToken.ThrowIfCancellationRequested();
		List<afmuv<object>> a = waiters;
		bool b = false;
		try
		{
			Monitor.Enter(a, ref b);
			CheckDisposed();
			if (currentCount > 0)
			{
				currentCount--;
				return rlpyr.ehaej;
			}
			afmuv<object> waiter = new afmuv<object>();
			// Queued before the token is registered, so a token that cancels meanwhile has CancelWaiter
			// (run inline by Register, or blocked on the lock) remove the queued waiter.
			waiters.Add(waiter);
			CancellationTokenRegistration registration = cancellationToken.Register(cancelWaiter, waiter);
			Task<object> task = waiter.vhnpo;
			bakru.goxty(task, disposeRegistration, registration);
			return task;
		}
		finally
		{
			if (b)
			{
				Monitor.Exit(a);
			}
		}
	}

	public void Release()
	{
		CheckDisposed();
		List<afmuv<object>> a = waiters;
		bool b = false;
		try
		{
			Monitor.Enter(a, ref b);
			// A count already at maxCount means nothing is held; with (1, 1), a Release before any
			// WaitAsync throws SemaphoreFullException.
			if (currentCount == maxCount)
			{
				throw new SemaphoreFullException();
			}
			if (waiters.Count <= 0)
			{
				currentCount++;
				return;
			}
			// The slot moves to the waiter without touching currentCount, so a concurrent
			// WaitAsync still sees zero and cannot take it first.
			afmuv<object> waiter = waiters[0];
			waiters.RemoveAt(0);
			waiter.lvrod(null);
		}
		finally
		{
			if (b)
			{
				Monitor.Exit(a);
			}
		}
	}

	public override string ToString()
	{
		CheckDisposed();
		// Each property is read separately, so the three numbers are not one consistent snapshot.
		return roihn.dtqqj("Current count: {0}, Maximum count: {1}, Waiting: {2}", CurrentCount, MaxCount, WaitingCount);
	}

	private void CancelWaiter(object state)
	{
		afmuv<object> a = (afmuv<object>)state;
		try
		{
			lock (waiters)
			{
				// Returns false and does nothing if Release or Dispose already dequeued this
				// waiter; kwvjw still runs either way.
				waiters.Remove(a);
			}
		}
		finally
		{
			a.kwvjw();
		}
	}

	private void CheckDisposed()
	{
		if (disposed)
		{
			throw new ObjectDisposedException("AsyncSemaphore");
		}
	}
}
