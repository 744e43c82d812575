using System;
using System.Net.Sockets;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Provides a wrapper for the <see cref="ISocket"/> implementing the <see cref="IDataChannel"/> interface (synchronous in behavior).
	/// </summary>
	internal sealed class SynchronousSocketNativeChannel : IInternalDataChannel, IReadChannel, IWriteChannel, ICloseChannel, IDisposable, IDisposableChannel, IDataChannel
	{
		private const int WSAEINTR = 10004;
		private const int ERROR_OPERATION_ABORTED = 995;
		private const int WSAEWOULDBLOCK = 10035;

		private readonly SocketLifeline<SynchronousSocketNativeChannel> lifeline;
		private ISocket socket;

		public SynchronousSocketNativeChannel(ISocket socket)
		{
			if (socket == null)
				throw new ArgumentNullException("socket");

			this.socket = socket;
			// Timeout is set to infinite so the blocking Receive/Send calls below never end on a
			// socket timeout; they end only through data, an error or closing the socket.
			this.socket.Timeout = Timeout.Infinite;
			this.lifeline = new SocketLifeline<SynchronousSocketNativeChannel>();
		}

		/// <summary>
		/// Closes the channel.
		/// </summary>
		public void Dispose()
		{
			TaskHelpers.InvokeUnwrap(DisposeAsync()).Wait();
		}

		public Task DisposeAsync()
		{
			return CloseAndReleaseAsync();
		}

		/// <summary>
		/// Asynchronously reads bytes from the socket.
		/// </summary>
		/// <param name="buffer">Buffer to store received bytes.</param>
		/// <returns>Number of bytes read.</returns>
		public Task<int> ReadAsync(ArraySegment<byte> buffer)
		{
			lifeline.Lock();
			int state = lifeline.TryReadLock();
			// As in the asynchronous channel, a state other than 1 means the read slot was not
			// acquired, so a second concurrent read is rejected after undoing this attempt.
			if (state != 1)
			{
				lifeline.TryReadUnlock();
				throw new InvalidOperationException("Another read operation is in progress.");
			}

			return TaskSources.CreateTask(() =>
			{
				try
				{
					try
					{
						return socket.Receive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
					}
					catch (SocketException e)
					{
						int error = e.GetErrorCode();
						// Interrupted, aborted or would-block receives are reported as 0 bytes,
						// the same value as an orderly end of stream, so callers cannot tell them
						// apart from peer closure.
						if (error == WSAEINTR || error == ERROR_OPERATION_ABORTED || error == WSAEWOULDBLOCK)
							return 0;
						throw;
					}
					catch (ObjectDisposedException)
					{
						return 0;
					}
				}
				finally
				{
					// The read lock is released in finally, so every outcome, including the
					// rethrown error, frees the slot.
					lifeline.TryReadUnlock();
				}
			});
		}
	
		/// <summary>
		/// Asynchronously writes bytes to the socket.
		/// </summary>
		/// <param name="buffer">Buffer containing bytes to be sent.</param>
		/// <returns>Number of bytes actually send.</returns>
		public Task<int> WriteAsync(ArraySegment<byte> buffer)
		{
			lifeline.Lock();
			lifeline.TryWriteLock();
			lifeline.LockWriting();

			return TaskSources.CreateTask(() =>
			{
				try
				{
					return socket.Send(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
				}
				finally
				{
					lifeline.TryWriteUnlock();
				}
			});
		}

		/// <summary>
		/// Asynchronously closes the channel.
		/// </summary>
		/// <returns>Task representing the close operation.</returns>
		public Task CloseAsync()
		{
			lifeline.Lock();
			return ShutdownAsyncInternal();
		}

		/// <summary>
		/// Returns the textual representation of the channel.
		/// </summary>
		/// <returns>The textual representation of the channel.</returns>
		public override string ToString()
		{
			lifeline.Lock();
			return string.Format("Channel Info: {0}", lifeline);
		}

		private async Task CloseAndReleaseAsync()
		{
			try
			{
				// Shutdown comes before release for the same reason as in SocketNativeChannel; any
				// error in either step is ignored.
				try
				{
					await TaskHelpers.ConfigureAwait(ShutdownAsyncInternal(), false);
				}
				catch (Exception)
				{
					// errors while closing are ignored; the socket is still released below
				}
				await TaskHelpers.ConfigureAwait(lifeline.ReleaseTransition(ReleaseSocketAsync), false);
			}
			catch (Exception)
			{
				// errors while closing are ignored
			}
		}

		private Task ShutdownAsyncInternal()
		{
			return lifeline.ExclusiveTransition(() =>
					{
						socket.Shutdown(SocketShutdown.Send);
						return TaskSources.CompletedTask;
					});
		}

		public ValueTask<ISocket> ClientSocket
		{
			get
			{
				return ValueTask.FromResult<ISocket>(this.socket);
			}
		}

		public ValueTask<Socket> NativeSocket
		{
			get
			{
				return ValueTask<Socket>.Null;
			}
		}

		private Task ReleaseSocketAsync()
		{
			// Exchange makes release happen once even when called concurrently; later callers get
			// null and return at once.
			ISocket socket = Interlocked.Exchange(ref this.socket, null);

			if (socket == null)
				return TaskSources.CompletedTask;

			// Dispose is preferred when the socket supports it; otherwise Close is the only
			// release path.
			IDisposable disposable = socket as IDisposable;
			if (disposable != null)
				disposable.Dispose();
			else
				socket.Close();

			return TaskSources.CompletedTask;
		}
	}
}
