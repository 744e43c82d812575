/*
 * Wraps a channel that also implements ISimpleSocket and gives it close, dispose and shutdown that
 * take effect once, while sends, receives and the blocking socket calls pass straight through.
 * _closeTask and _shutdownTask are set under an AsyncLock with double-checked tests, so the first
 * caller starts the operation and later callers wait on the same task. Starting a close or dispose
 * also makes _shutdownTask point at the close task, so a later ShutdownAsync waits for the close
 * instead of shutting down the inner channel. After closing, the lock is swapped to null with
 * Interlocked.CompareExchange, so only the caller that wins the swap disposes it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net
{
	internal class SimpleSocketChannel : IChannel, IOutputChannel, IInputChannel, IChannelBase, IDisposable, ICloseableChannel, ISimpleSocket, IInterfaceProvider
	{
		private readonly IChannel _innerChannel;
		private AsyncLock _lock;
		private Task _closeTask;
		private Task _shutdownTask;
		private readonly ISimpleSocket _socket;

		public SimpleSocketChannel(IChannel innerChannel)
		{
			if (innerChannel == null)
				throw new ArgumentNullException("innerChannel");

			// _socket and _innerChannel refer to the same object. The ISimpleSocket members
			// delegate through _socket.
			_socket = innerChannel as ISimpleSocket;
			if (_socket == null)
				throw new ArgumentException("Argument 'innerChannel' should implement ISimpleSocket interface.", "innerChannel");

			_innerChannel = innerChannel;
			_closeTask = _shutdownTask = null;
			_lock = new AsyncLock();
		}

		public void Dispose()
		{
			if (_closeTask == null)
			{
				TaskCompletionSource<VoidResult> completion = null;
				try
				{
					// Lock errors of the two caught kinds are swallowed, which leaves completion
					// null, so this call then waits on _closeTask instead of disposing.
					using (TaskHelper.GetResult<IDisposable>(_lock.LockAsync()))
					{
						if (_closeTask == null)
						{
							completion = new TaskCompletionSource<VoidResult>();
							_closeTask = completion.Task;
							// A shutdown already started is kept. Otherwise, shutdown now resolves
							// with the close.
							if (_shutdownTask == null)
								_shutdownTask = _closeTask;
						}
					}
				}
				catch (OperationCanceledException)
				{
				}
				catch (ObjectDisposedException)
				{
				}

				try
				{
					if (completion != null)
					{
						_innerChannel.Dispose();
						AsyncLock asyncLock = _lock;
						// CompareExchange returns the original lock only to the caller that
						// swapped it to null, so concurrent closers dispose it at most once.
						if (asyncLock != null && (asyncLock = Interlocked.CompareExchange(ref _lock, null, asyncLock)) != null)
							asyncLock.Dispose();
					}
					else
					{
						TaskHelper.Wait(_closeTask);
					}
				}
				finally
				{
					// This runs in finally, so anyone waiting on _closeTask is released even if
					// disposing the inner channel throws.
					if (completion != null)
						completion.SetResult(VoidResult.Value);
				}
			}
		}

		public Task<int> ReceiveAsync(ArraySegment<byte> buffer)
		{
			return ((IInputChannel)_innerChannel).ReceiveAsync(buffer);
		}

		public Task<int> SendAsync(ArraySegment<byte> data)
		{
			return ((IOutputChannel)_innerChannel).SendAsync(data);
		}

		public async Task ShutdownAsync()
		{
			if (_shutdownTask == null)
			{
				try
				{
					using (await _lock.LockAsync().ConfigureAwait(false))
					{
						if (_shutdownTask == null)
							_shutdownTask = ((IOutputChannel)_innerChannel).ShutdownAsync();
					}
				}
				catch (OperationCanceledException)
				{
				}
				catch (ObjectDisposedException)
				{
				}
			}

			await _shutdownTask.ConfigureAwait(false);
		}

		public async Task CloseAsync()
		{
			if (_closeTask == null)
			{
				try
				{
					using (await _lock.LockAsync().ConfigureAwait(false))
					{
						if (_closeTask == null)
						{
							_closeTask = TaskHelper.Observe(((ICloseableChannel)_innerChannel).CloseAsync());
							// This overwrites any earlier shutdown task, so later ShutdownAsync
							// calls wait for the close.
							_shutdownTask = _closeTask;
						}
					}
				}
				catch (OperationCanceledException)
				{
				}
				catch (ObjectDisposedException)
				{
				}
			}

			await _closeTask.ConfigureAwait(false);

			AsyncLock asyncLock = _lock;
			if (asyncLock != null && (asyncLock = Interlocked.CompareExchange(ref _lock, null, asyncLock)) != null)
				asyncLock.Dispose();
		}

		public TInterface GetInterface<TInterface>() where TInterface : class
		{
			IInterfaceProvider provider = _innerChannel as IInterfaceProvider;
			if (provider != null)
			{
				TInterface result = provider.GetInterface<TInterface>();
				if (result != null)
					return result;
			}

			// Lookup order is the inner provider's answer, then this wrapper, then a direct cast
			// of the inner channel. So a request for ISimpleSocket returns the wrapper unless the
			// inner provider answers first.
			TInterface own = this as TInterface;
			if (own == null)
				own = _innerChannel as TInterface;
			return own;
		}

		public int Timeout
		{
			get { return _socket.Timeout; }
			set { _socket.Timeout = value; }
		}

		public bool Poll(int microSeconds)
		{
			return _socket.Poll(microSeconds);
		}

		public int Receive(byte[] buffer, int offset, int count)
		{
			return _socket.Receive(buffer, offset, count);
		}

		public int Send(byte[] buffer, int offset, int count)
		{
			return _socket.Send(buffer, offset, count);
		}

		public void Close()
		{
			// Close is synchronous and goes through Dispose, so it follows the same run-once path
			// and blocks if another close is in progress.
			Dispose();
		}
	}
}
