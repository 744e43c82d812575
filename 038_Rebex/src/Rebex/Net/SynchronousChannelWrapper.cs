/*
 * Wraps a channel that must also implement ISimpleSocket and forwards async and synchronous I/O to
 * it unchanged. Inner shutdown runs at most once, and so does inner disposal. disposeTask and
 * shutdownTask are set under disposeLock with a recheck, so concurrent callers await one shared
 * task. Once disposal starts, shutdown awaits the disposal instead of shutting down the inner
 * channel. After disposal the lock itself is disposed at most once, guarded by an Interlocked swap
 * to null.
 */
using System;
using System.Threading;

namespace Rebex.Net
{
	class SynchronousChannelWrapper : IChannel, ISendChannel, IAsyncCloseable, IDisposable, IShutdownable, IReceiveChannel, ISimpleSocket, IChannelServiceProvider
	{
		private readonly IChannel innerChannel;
		private AsyncLock disposeLock;
		private Task disposeTask;
		private Task shutdownTask;
		private readonly ISimpleSocket innerSimpleSocket;

		/// <summary>
		/// The inner channel must be an ISimpleSocket, because Timeout, Poll, Receive and Send
		/// forward to it.
		/// </summary>
		public SynchronousChannelWrapper(IChannel innerChannel)
		{
			if (innerChannel == null)
				throw new ArgumentNullException(nameof(innerChannel));

			innerSimpleSocket = innerChannel as ISimpleSocket;
			if (innerSimpleSocket == null)
				throw new ArgumentException($"Argument '{nameof(innerChannel)}' should implement {nameof(ISimpleSocket)} interface.", nameof(innerChannel));

			this.innerChannel = innerChannel;
			disposeTask = shutdownTask = null;

			disposeLock = new AsyncLock();
		}

		public void Dispose()
		{
			// The unlocked null check is only a fast path. The check is repeated under the lock
			// before anything is assigned.
			if (disposeTask == null)
			{
				TaskCompletionSource<ValueTaskVoid> taskSource = null;
				try
				{
					using (AsyncHelper.GetResult<IDisposable>(disposeLock.LockAsync()))
					{
						if (disposeTask == null)
						{
							// The first caller publishes a task that is not yet completed, so
							// later callers wait on it. The actual inner Dispose runs after the
							// lock is released.
							taskSource = new TaskCompletionSource<ValueTaskVoid>();
							disposeTask = taskSource.Task;

							// If no shutdown has started, later ShutdownAsync calls await this
							// disposal instead of shutting down a channel that is being disposed.
							if (shutdownTask == null)
							{
								shutdownTask = disposeTask;
							}
						}
					}
				}
				catch (OperationAbortedException)
				{ }
				catch (ObjectDisposedException)
				{ }

				// If acquiring the lock fails because it was aborted or disposed, the exception is
				// swallowed and taskSource stays null. This caller then takes the waiting branch.
				try
				{
					if (taskSource != null)
					{
						innerChannel.Dispose();
						var disposable = disposeLock;
						// CompareExchange returns the value held before the swap. Only the caller
						// that replaced the non-null lock with null disposes it.
						if (disposable != null && Interlocked.CompareExchange(ref disposeLock, null, disposable) != null)
							disposable.Dispose();
					}
					else
						AsyncHelper.Wait(disposeTask);
				}
				finally
				{
					// Completing the task in finally releases waiting callers even when the inner
					// Dispose throws.
					if (taskSource != null)
						taskSource.TrySetResult(ValueTaskVoid.Value);
				}
			}
		}

		public Task<int> ReceiveAsync(ArraySegment<byte> buffer)
		{
			return innerChannel.ReceiveAsync(buffer);
		}

		public Task<int> SendAsync(ArraySegment<byte> buffer)
		{
			return innerChannel.SendAsync(buffer);
		}

		public async Task ShutdownAsync()
		{
			// Once shutdownTask is set it never returns to null, so any later call awaits that
			// same task.
			if (shutdownTask == null)
			{
				try
				{
					using (await disposeLock.LockAsync().ConfigureAwait(false))
					{
						if (shutdownTask == null)
							shutdownTask = innerChannel.ShutdownAsync();
					}
				}
				catch (OperationAbortedException)
				{ }
				catch (ObjectDisposedException)
				{ }
			}

			await shutdownTask.ConfigureAwait(false);
		}

		/// <summary>
		/// Unlike Dispose, this always replaces any pending shutdown task with the disposal task.
		/// </summary>
		public async Task DisposeAsync()
		{
			if (disposeTask == null)
			{
				try
				{
					using (await disposeLock.LockAsync().ConfigureAwait(false))
					{
						if (disposeTask == null)
						{
							disposeTask = AsyncHelper.Preserve(innerChannel.DisposeAsync());
							shutdownTask = disposeTask;
						}
					}
				}
				catch (OperationAbortedException)
				{ }
				catch (ObjectDisposedException)
				{ }
			}

			await disposeTask.ConfigureAwait(false);

			var disposable = disposeLock;
			if (disposable != null && Interlocked.CompareExchange(ref disposeLock, null, disposable) != null)
				disposable.Dispose();
		}

		public TInterface GetService<TInterface>() where TInterface : class
		{
			var hasService = innerChannel as IChannelServiceProvider;
			if (hasService != null)
			{
				var @interface = hasService.GetService<TInterface>();
				if (@interface != null)
				{
					return @interface;
				}
			}

			// The wrapper is preferred over the inner channel. When the inner provider returns
			// nothing, a request for ISimpleSocket or IChannel yields this wrapper.
			var @this = this as TInterface ?? innerChannel as TInterface;
			return @this;
		}

		public int Timeout
		{
			get { return innerSimpleSocket.Timeout; }
			set { innerSimpleSocket.Timeout = value; }
		}

		public bool Poll(int timeout)
		{
			return innerSimpleSocket.Poll(timeout);
		}

		public int Receive(byte[] buffer, int offset, int count)
		{
			return innerSimpleSocket.Receive(buffer, offset, count);
		}

		public int Send(byte[] buffer, int offset, int count)
		{
			return innerSimpleSocket.Send(buffer, offset, count);
		}

		/// <summary>
		/// Close goes through Dispose, so it shares the same once-only disposal.
		/// </summary>
		public void Close()
		{
			Dispose();
		}
	}
}
