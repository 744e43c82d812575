using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebex.Tasks;

namespace Rebex.AsyncHelpers
{
	/// <summary>
	/// Provides a lightweight semaphore class that doesn't use any common wait handles.
	/// </summary>
	/// <remarks>
	/// This class (as example for all) should be used to notify user (async) methods
	/// when some long task started/finished or some resource is available/unavailable.
	/// Just wait for this resource from CTX and execute the long running operation,
	/// than release semaphore.
	/// Also, semaphore can be used for notifying consumer that an object from
	/// producer is ready.
	/// More info at http://blogs.msdn.com/pfxteam/archive/2012/02/11/10266920.aspx ...
	/// Original www: http://msdn.microsoft.com/en-us/library/vstudio/hh228604(v=vs.110).aspx
	/// </remarks>
	internal sealed class AsyncSemaphore : IDisposable
	{
		private int _currentCount;
		private readonly int _maxCount;
		private bool _disposed;
		/// <summary>
		/// Waiters are kept in arrival order, and Release completes index 0 first. The list is also
		/// the lock object for the count and the queue.
		/// </summary>
		private readonly List<PreventInliningTaskCompletionSource<object>> _waitingTasksQueue;
		private readonly Action<object> waitCancelAction;

		public AsyncSemaphore( int initialCount, int maxCount )
		{
			if( maxCount <= 0 )
			{
				throw new ArgumentOutOfRangeException( "maxCount" );
			}

			if( initialCount > maxCount || initialCount < 0 )
			{
				throw new ArgumentOutOfRangeException( "initialCount" );
			}

			_currentCount = initialCount;
			_maxCount = maxCount;
			_waitingTasksQueue = new List<PreventInliningTaskCompletionSource<object>>();
			// saving CPU time      
			waitCancelAction = waitCancel;
			_disposed = false;
		}

		public int CurrentCount
		{
			get
			{
				throwIfDisposed();
				return _currentCount;
			}
		}

		public int MaximumCount
		{
			get
			{
				throwIfDisposed();
				return _maxCount;
			}
		}

		public int WaitingCount
		{
			get
			{
				throwIfDisposed();

				lock( _waitingTasksQueue )
				{
					return _waitingTasksQueue.Count;
				}
			}
		}

		public void Dispose()
		{
			if( _disposed )
			{
				return;
			}

			// Pending waiters are cancelled rather than left hanging. _disposed is set only after
			// the loop, outside the lock.
			lock( _waitingTasksQueue )
			{
				while( _waitingTasksQueue.Count > 0 )
				{
					var tcs = _waitingTasksQueue[0];
					_waitingTasksQueue.RemoveAt( 0 );

					tcs.TrySetCanceled();
				}
			}

			_disposed = true;
		}

		#region WaitAsync

		/// <summary>
		/// Gets token for asynchronous waiting on the semaphore.
		/// Equivalent for writing:
		/// <example>
		/// <code>
		/// lock (this.sync)
		///	{
		///		if (this.currentCount > 0)
		///		{
		///			this.currentCount--;
		///			return Task.FromResult(1);
		///		}
		///
		///		var tcs = new TaskCompletionSource&lt;object&gt;();
		///		this.waitingTasksQueue.Add(tcs);
		///		return tcs.Task;
		///	}
		/// </code>
		/// </example>
		/// </summary>
		public Task WaitAsync()
		{
			return WaitAsync( System.Threading.CancellationToken.None );
		}
		/// <summary>
		/// Gets token for asynchronous waiting on the semaphore.
		/// Equivalent for writing:
		/// <example>
		/// <code>
		/// lock (this.sync)
		///	{
		///		if (this.currentCount > 0)
		///		{
		///			this.currentCount--;
		///			return Task.FromResult(1);
		///		}
		///
		///		var tcs = new TaskCompletionSource&lt;object&gt;();
		///		this.waitingTasksQueue.Add(tcs);
		///		return tcs.Task;
		///	}
		/// </code>
		/// </example>
		/// </summary>
		public Task WaitAsync( System.Threading.CancellationToken cancellationToken )
		{
			throwIfDisposed();
			cancellationToken.ThrowIfCancellationRequested();

			lock( _waitingTasksQueue )
			{
				if( _currentCount > 0 )
				{
					_currentCount--;
					// Fast path: a slot is free, so nothing is queued and no token registration is
					// created.
					return TaskTools.CompletedTask;
				}

				var tcs = new PreventInliningTaskCompletionSource<object>();
				_waitingTasksQueue.Add( tcs );

				var ctr = cancellationToken.Register( waitCancelAction, tcs );

				var task = tcs.Task;
				// The registration is disposed once the wait ends in any way (acquired, cancelled
				// or disposed), so the token drops its callback.
				task.SafeContinueWith( _waitAsyncTaskContinuation, ctr );
				return task;
			}
		}

		/// <summary>
		/// Cached so each wait does not allocate a new delegate. The state is the registration from
		/// WaitAsync.
		/// </summary>
		private readonly Action<Task, object> _waitAsyncTaskContinuation =
			( _, state ) => ( (System.Threading.CancellationTokenRegistration)state ).Dispose();

		#endregion

		/// <summary>
		/// Returns the semaphore to the pool.
		/// Equivalent for writing:
		/// <example>
		/// <code>
		/// lock (this.sync)
		///	{
		///		if (this.currentCount == this.maxCount)
		///		{
		///			throw new System.Threading.SemaphoreFullException();
		///		}
		///
		///		if (this.waitingTasksQueue.Count > 0)
		///		{
		///			var tcs = this.waitingTasksQueue[0];
		///			this.waitingTasksQueue.RemoveAt(0);
		///			tcs.SetResult(0);
		///			return;
		///		}
		///
		///		this.currentCount++;
		///	}
		/// </code>
		/// </example>
		/// </summary>
		public void Release()
		{
			throwIfDisposed();

			lock( _waitingTasksQueue )
			{
				if( _currentCount == _maxCount )
				{
					throw new System.Threading.SemaphoreFullException();
				}

				// A release hands the slot directly to the oldest waiter without touching the
				// count. The count rises only when nobody waits.
				if( _waitingTasksQueue.Count > 0 )
				{
					var tcs = _waitingTasksQueue[0];
					_waitingTasksQueue.RemoveAt( 0 );

					// TrySetResult is used because the waiter's token may already have cancelled
					// it.
					tcs.TrySetResult( null );
					return;
				}

				_currentCount++;
			}
		}

		public override string ToString()
		{
			throwIfDisposed();
			return StringUtil.Format( "CurrentCount: {0}, MaximumCount: {1}, WaitingCount: {2}",
				CurrentCount, MaximumCount, WaitingCount );
		}

		/// <summary>
		/// Token callback. It removes the waiter so a later Release does not hand a slot to a
		/// cancelled wait. The finally cancels the task even if removal throws.
		/// </summary>
		private void waitCancel( object state )
		{
			var tcs = (PreventInliningTaskCompletionSource<object>)state;
			try
			{
				lock( _waitingTasksQueue )
				{
					_waitingTasksQueue.Remove( tcs );
				}
			}
			finally
			{
				tcs.TrySetCanceled();
			}
		}

		#region Check if this instance is disposed

		private void throwIfDisposed()
		{
			if( _disposed )
			{
				throw new ObjectDisposedException( "AsyncSemaphore" );
			}
		}

		#endregion
	}
}
