/*
 * Wraps a Socket as a channel with two async styles. ReceiveAsync and SendAsync delegate to
 * WinsockHelper. BeginReceive and BeginSend complete a reusable AsyncWaitHandle per direction from
 * static callbacks, which find the channel through the AsyncState passed as this. Synchronous
 * Receive, Send, Poll and Timeout serve the legacy interface. Disposal shuts down the send side
 * through the lock, then disposes the lock with a callback that disposes the socket and both
 * handles, guarded by the closed flag.
 */
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Rebex.Net
{
	/// <summary>
	/// Channel that uses <see cref="System.Net.Sockets.Socket"/> for communication.
	/// </summary>
	internal class SocketChannel : BinaryChannel, IReadable, IWritable, IClosable, IDisposable, IAsyncDisposable, IReadWriteStorage, INetChannel, ILegacyChannel
	{
		private readonly ChainedObjectDisposableLock<SocketChannel> objectLock;

		/// <summary>
		/// Set after the first Dispose(true), so later calls to DisposeOnce do nothing.
		/// </summary>
		private bool closed;
		Socket socket;
		/// <summary>
		/// One handle per direction is reused for every call, so only one pending receive and one
		/// pending send can be tracked at a time.
		/// </summary>
		private readonly AsyncWaitHandle<int> receiveHandle;
		private readonly AsyncWaitHandle<int> sendHandle;

		[CompatibilityMember]
		private Optional<Socket> socketReference;
		/// <summary>
		/// Last value set through ILegacyChannel.Timeout, and the getter returns it instead of
		/// reading the socket.
		/// </summary>
		private int timeout;

		#region Async Callbacks
		/// <summary>
		/// Static delegates avoid creating a delegate per Begin call, and the channel instance
		/// travels in AsyncState.
		/// </summary>
		static readonly AsyncCallback receiveCallback = new AsyncCallback(ReceiveCallback);
		static readonly AsyncCallback sendCallback = new AsyncCallback(SendCallback);

		private static void ReceiveCallback(IAsyncResult ar)
		{
			SocketChannel socketChannel = ar.AsyncState as SocketChannel;

			try
			{
				int bytesReceived = socketChannel.socket.EndReceive(ar);
				socketChannel.receiveHandle.SetResult(bytesReceived);
			}
			catch (Exception ex)
			{
				// Errors from EndReceive are handed to the waiter through the handle instead of
				// escaping on the callback thread.
				socketChannel.receiveHandle.SetException(ex);
			}
		}
		private static void SendCallback(IAsyncResult ar)
		{
			SocketChannel socketChannel = ar.AsyncState as SocketChannel;

			try
			{
				int bytesSent = socketChannel.socket.EndSend(ar);
				socketChannel.sendHandle.SetResult(bytesSent);
			}
			catch (Exception ex)
			{
				socketChannel.sendHandle.SetException(ex);
			}
		}
		#endregion

		public SocketChannel(Socket socket)
		{
			if (socket == null)
				throw new ArgumentNullException("socket");

			this.socket = socket;
			this.socketReference = socket;
			this.objectLock = new ChainedObjectDisposableLock<SocketChannel>();
			this.receiveHandle = new AsyncWaitHandle<int>();
			this.sendHandle = new AsyncWaitHandle<int>();
			this.closed = false;
		}

		public Task<int> ReceiveAsync(ArraySegment<byte> buffer)
		{
			objectLock.EnsureNotDisposed();

			return WinsockHelper.ReceiveAsync(socket, buffer, SocketFlags.None);
		}

		public Task<int> SendAsync(ArraySegment<byte> buffer)
		{
			objectLock.EnsureNotDisposed();
			objectLock.EnsureNotShared();

			return WinsockHelper.SendAsync(socket, buffer, SocketFlags.None);
		}

		public AsyncWaitHandle<int> BeginReceive(ArraySegment<byte> buffer)
		{
			objectLock.EnsureNotDisposed();

			// The reset comes before BeginReceive, so a callback that completes quickly cannot
			// have its result cleared afterward.
			receiveHandle.Reset();
			socket.BeginReceive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None, receiveCallback, this);

			return receiveHandle;
		}

		public AsyncWaitHandle<int> BeginSend(ArraySegment<byte> buffer)
		{
			objectLock.EnsureNotDisposed();

			sendHandle.Reset();
			socket.BeginSend(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None, sendCallback, this);

			return sendHandle;
		}


		public Task CloseAsync()
		{
			objectLock.EnsureNotDisposed();
			return CloseLockedAsync();
		}

		/// <inheritdoc/>
		public override string ToString()
		{
			objectLock.EnsureNotDisposed();
			return SimpleStringBuilder.Format("Channel Info: {0}", objectLock);
		}

		#region "Dispose and shared access support"

		public void Dispose()
		{
			DisposeAsync().FastWait();
		}

		public Task DisposeAsync()
		{
			return DisposeInternalAsync();
		}

		protected virtual Task CloseInternalAsync()
		{
			try
			{
				// Only the sending direction is shut down, so the peer sees end of stream while
				// incoming data can still be read.
				socket.Shutdown(SocketShutdown.Send);
			}
			catch (SocketException e)
			{
				int error = SocketExceptionHelper.GetSocketError(e);
				// 10053 = WSAECONNABORTED (An established connection was aborted by the software in your host machine)
				// 10054 = WSAECONNRESET (An existing connection was forcibly closed by the remote host.)
				// 10038 = WSAENOTSOCK (An operation was attempted on something that is not a socket)
				if (error != 10053 && error != 10054 && error != 10038)
					throw;
			}

			return TaskEx.CompletedTask;
		}

		/// <summary>
		/// dispose managed resources
		/// </summary>
		/// <param name="disposing">indicates if method is called from destructor or Dispose()</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				((IDisposable)socket).Dispose();
				socket = null;

				receiveHandle?.Dispose();
				sendHandle?.Dispose();
			}
		}

		private Task CloseLockedAsync()
		{
			return objectLock.CloseAsync(CloseInternalAsync);
		}

		private async Task DisposeInternalAsync()
		{
			try
			{
				try
				{
					// Close errors are swallowed so disposal still goes on to dispose the lock and
					// the socket.
					await CloseLockedAsync().ConfigureAwait(false);
				}
				catch (Exception)
				{
				}
				// The lock calls DisposeOnceAsync, which disposes the socket and both wait
				// handles.
				await objectLock.DisposeAsync(DisposeOnceAsync).ConfigureAwait(false);
			}
			catch (Exception)
			{
			}
		}

		private void DisposeOnce()
		{
			if (closed)
				return;

			Dispose(true);
			closed = true;
		}

		private Task DisposeOnceAsync()
		{
			DisposeOnce();
			return TaskEx.CompletedTask;
		}
		#endregion

		#region NetChannel compatibility

		/// <summary>
		/// Reports no ISocket because this channel wraps a Socket directly.
		/// </summary>
		Optional<ISocket> INetChannel.Channel { get { return Optional<ISocket>.None; } }
		Optional<Socket> INetChannel.Socket { get { return socketReference; } }

		int ILegacyChannel.Timeout
		{
			get { return timeout; }
			set
			{
				timeout = value;
				// One value sets both the receive and send timeouts of the socket.
				socket.ReceiveTimeout = socket.SendTimeout = value;
			}
		}
		
		bool ILegacyChannel.Poll(int timeout)
		{
			// Socket.Poll with SelectRead is true when data is available or the connection has
			// been closed or reset.
			return socket.Poll(timeout, SelectMode.SelectRead);
		}

		int ILegacyChannel.Receive(byte[] buffer, int offset, int bytesToRead)
		{
			objectLock.EnsureNotDisposed();

			try
			{
				return socket.Receive(buffer, offset, bytesToRead, SocketFlags.None);
			}
			catch (ObjectDisposedException)
			{	// disposed in another thread while reading
				// Returning 0 makes a disposed socket look like end of stream to the caller.
				return 0;
			}
			catch (Exception)
			{
				throw;
			}
		}

		int ILegacyChannel.Send(byte[] buffer, int offset, int bytesToSend)
		{
			objectLock.EnsureNotDisposed();
			objectLock.EnsureNotShared();

			try
			{
				return socket.Send(buffer, offset, bytesToSend, SocketFlags.None);
			}
			catch (Exception)
			{
				throw;
			}
		}

		void ILegacyChannel.Close() { Dispose(); }

		#endregion
	}
}
