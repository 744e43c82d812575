using System;
using System.Net.Sockets;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net
{
	/// <summary>
	/// Asynchronous channel over a System.Net.Sockets.Socket that allows at most one pending read
	/// and one pending write, using the APM Begin/End socket calls.
	/// </summary>
	internal class SocketNativeChannel : IInternalDataChannel, IReadChannel, IWriteChannel, ICloseChannel, IDisposable, IDisposableChannel, IDataChannel
	{
		private readonly SocketLifeline<SocketNativeChannel> lifeline;
		private bool disposed;
		private Socket socket;
		private ValueTask<Socket> nativeSocket;

		public SocketNativeChannel(Socket socket)
		{
			if (socket == null)
				throw new ArgumentNullException("socket");

			this.socket = socket;
			this.nativeSocket = (ValueTask<Socket>)socket;
			this.lifeline = new SocketLifeline<SocketNativeChannel>();
			this.disposed = false;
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
			// A state other than 1 means the read slot was not acquired. The unlock runs before
			// throwing so this failed attempt leaves nothing held.
			if (state != 1)
			{
				lifeline.TryReadUnlock();
				throw new InvalidOperationException("Another read operation is in progress.");
			}

			// The read lock is released in EndRead, which runs on completion whether the receive
			// succeeded or failed, and only then rethrows the failure.
			return TaskHelpers.ContinueWith<int, int>(
				TaskSources.FromApm<int>(
					callback => socket.BeginReceive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None, callback, null),
					socket.EndReceive),
				EndRead);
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
			int state = lifeline.LockWriting();
			// Any state above 1 is treated as a concurrent writer; the write lock taken above is
			// undone before the exception leaves.
			if (state > 1)
			{
				lifeline.TryWriteUnlock();
				throw new InvalidOperationException("Another write operation is in progress.");
			}

			// EndWrite drops the write lock before rethrowing a failure, so a failed send does not
			// block later writes.
			return TaskHelpers.ContinueWith<int, int>(
				TaskSources.FromApm<int>(
					callback => socket.BeginSend(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None, callback, null),
					socket.EndSend),
				EndWrite);
		}

		/// <summary>
		/// Asynchronously closes the channel.
		/// </summary>
		/// <returns>Task representing the close operation.</returns>
		public Task CloseAsync()
		{
			lifeline.Lock();
			return CloseInternalAsync();
		}

		/// <summary>
		/// Closes the channel and releases the socket.
		/// </summary>
		public void Dispose()
		{
			// This blocks until closing and release finish. Exceptions are caught inside
			// CloseAndReleaseAsync, so Wait does not surface closing errors.
			DisposeAsync().Wait();
		}

		/// <summary>
		/// Asynchronously closes the channel and releases the socket.
		/// </summary>
		/// <returns>Task representing the operation.</returns>
		public Task DisposeAsync()
		{
			return CloseAndReleaseAsync();
		}

		ValueTask<ISocket> IDataChannel.ClientSocket
		{
			get
			{
				// This channel wraps only a native Socket, so the ISocket view is always empty;
				// the synchronous channel is the reverse.
				return ValueTask<ISocket>.Null;
			}
		}

		ValueTask<Socket> IDataChannel.NativeSocket
		{
			get
			{
				return nativeSocket;
			}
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

		/// <summary>
		/// Only the send direction is shut down, so data still arriving from the peer can be read
		/// after CloseAsync.
		/// </summary>
		protected virtual Task ShutdownAsync()
		{
			// shutdown channel
			try
			{
				socket.Shutdown(SocketShutdown.Send);
			}
			catch (SocketException ex)
			{
				// Winsock errors 10053 (connection aborted), 10054 (connection reset) and 10038
				// (not a socket) mean the peer or a prior dispose already tore the connection
				// down, so a send shutdown has nothing left to do; any other socket error still
				// propagates.
				if (ex.GetErrorCode() != 10053 && ex.GetErrorCode() != 10054 && ex.GetErrorCode() != 10038)
					throw;
			}

			// return
			return TaskSources.CompletedTask;
		}

		/// <summary>
		/// Overrides must call this base to dispose the socket; after it runs, socket is null and
		/// any further read or write on this channel will fail.
		/// </summary>
		protected virtual void OnDispose(bool disposing)
		{
			if (disposing)
			{
				((IDisposable) this.socket).Dispose();
				this.socket = null;
			}
		}

		/// <summary>
		/// Closes the channel.
		/// </summary>
		private Task CloseInternalAsync()
		{
			return lifeline.ExclusiveTransition(ShutdownAsync);
		}

		private async Task CloseAndReleaseAsync()
		{
			try
			{
				// Shutdown must run before release: the socket is disposed in the release step,
				// and a shutdown after that would hit a disposed socket.
				try
				{
					await TaskHelpers.ConfigureAwait(CloseInternalAsync(), false);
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

		private void DisposeSocket()
		{
			// This guard makes repeated release a no-op, so OnDispose sees disposing == true at
			// most once.
			if (disposed)
				return;

			OnDispose(true);
			disposed = true;
		}

		private int EndRead(Task<int> task)
		{
			lifeline.TryReadUnlock();
			TaskHelpers.ThrowIfFailed(task);
			return task.Result;
		}

		private int EndWrite(Task<int> task)
		{
			lifeline.TryWriteUnlock();
			TaskHelpers.ThrowIfFailed(task);
			return task.Result;
		}

		private Task ReleaseSocketAsync()
		{
			DisposeSocket();
			return TaskSources.CompletedTask;
		}
	}
}
