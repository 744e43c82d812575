/*
 * Provides two concurrency helpers. SubscriptionsQueue runs one action on a background loop each
 * time it is signalled, and RWLock guards a single value behind a reader-writer lock with a
 * timeout.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Nito.AsyncEx;
using Serilog;

namespace Rebex.SftpServer
{
	public class SubscriptionsQueue : IDisposable
	{
		private readonly Func<CancellationToken, Task> _action;
		private readonly Task _task;
		private readonly CancellationTokenSource _cts = new();
		/// <summary>
		/// An auto-reset event stays set no matter how often Set is called. Several Enqueue calls
		/// made while the action is running therefore cause just one further run.
		/// </summary>
		private readonly AsyncAutoResetEvent _events = new();

		public SubscriptionsQueue(Func<CancellationToken, Task> action)
		{
			_action = action ?? throw new ArgumentNullException(nameof(action));
			// The loop starts at once and waits for the first Enqueue.
			_task = MainLoop();
		}

		public void Dispose()
		{
			// Cancel must come before Set, so the woken loop sees the cancellation and exits
			// instead of running the action again.
			_cts.Cancel();
			_events.Set();
			// Blocks until the loop ends; action failures are logged by the loop and do not
			// surface here.
			_task.Wait();
		}

		public void Enqueue()
		{
			_events.Set();
		}

		private async Task MainLoop()
		{
			while (true)
			{
				await _events.WaitAsync().ConfigureAwait(false);
				if (_cts.IsCancellationRequested)
				{
					break;
				}

				try
				{
					await _action(_cts.Token).ConfigureAwait(false);
				}
				catch (OperationCanceledException) when (_cts.IsCancellationRequested)
				{
					break;
				}
				catch (Exception ex)
				{
					Log.Error(ex, "LOGIN_CACHE.CHANGELISTENER");
					// The loop keeps running, so later Enqueue calls still run the action.
				}
			}
		}
	}

	public class RWLock<T0>
	{
		private readonly ReaderWriterLockSlim _locker;
		private readonly TimeSpan _timeout;
		private T0 _data;

		public RWLock(T0 initialData, TimeSpan? timeout = null)
		{
			_locker = new();
			// Defaults to one second. When a lock cannot be taken in time, a TimeoutException is
			// thrown rather than blocking.
			_timeout = timeout ?? TimeSpan.FromSeconds(1);
			_data = initialData;
		}

		public T0 Data
		{
			get
			{
				if (!_locker.TryEnterReadLock(_timeout))
				{
					throw new TimeoutException("GET");
				}

				// Only the reference or value is read under the lock. The caller then uses it with
				// no lock held.
				var data = _data;
				_locker.ExitReadLock();
				return data;
			}
		}

		public void Update(Func<T0, T0> updateAction)
		{
			if (!_locker.TryEnterWriteLock(_timeout))
			{
				throw new TimeoutException("SET");
			}
			try
			{
				// If updateAction throws, _data keeps its old value and the finally block still
				// releases the lock.
				_data = updateAction(_data);
			}
			finally
			{
				_locker.ExitWriteLock();
			}
		}
	}
}
