using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net
{
	/// <summary>
	/// Channel that uses <see cref="Rebex.Net.ISocket"/> for communication.
	/// </summary>
	internal sealed class NetChannel : IReadable, IWritable, IClosable, IDisposable, IAsyncDisposable, IReadWriteStorage, INetChannel, ILegacyChannel
	{
		/// <summary>
		/// These codes come from a receive cut short by cancel or close on another thread.
		/// </summary>
		private const int WSAEINTR = 10004;                 // interrupted (cancel in another thread)
		private const int ERROR_OPERATION_ABORTED = 995;    // operation aborted (cancel in another thread)
		private const int WSAEWOULDBLOCK = 10035;           // WOULD BLOCK - connection did not establish

		private readonly ChainedObjectDisposableLock<NetChannel> objectLock;
		private ISocket socket;

		/// <param name="socket">The socket to be encapsulated.</param>
		/// <exception cref="ArgumentNullException">Parameter <paramref name="socket"/> is null.</exception>
		public NetChannel(ISocket socket)
		{
			if (socket == null)
				throw new ArgumentNullException("socket");
			this.socket = socket;
			// Starts with an infinite timeout so blocking receive and send wait. Callers change it
			// through ILegacyChannel.Timeout.
			this.socket.Timeout = -1;

			objectLock = new ChainedObjectDisposableLock<NetChannel>();
		}

		#region "Dispose and shared access support"

		public void Dispose()
		{
			// Runs the disposal without the captured context, then blocks until it finishes.
			DisposeAsync().WithoutContext().FastWait();
		}

		public Task DisposeAsync()
		{
			return DisposeInternalAsync();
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

		private async Task DisposeInternalAsync()
		{
			try
			{
				try
				{
					await CloseLockedAsync().ConfigureAwait(false);
				}
				catch (Exception)
				{
				}
				await objectLock.DisposeAsync(DisposeOrCloseInternalAsync).ConfigureAwait(false);
			}
			catch (Exception)
			{
			}
		}

		private Task CloseLockedAsync()
		{
			return objectLock.CloseAsync(CloseInternalAsync);
		}

		#endregion

		#region IReadable Members

		public Task<int> ReceiveAsync(ArraySegment<byte> buffer)
		{
			objectLock.EnsureNotDisposed();
			// The shared hold is taken before the task starts and released in its finally, so it
			// spans the whole blocking receive. Dispose waits for this hold to be released.
			objectLock.EnterShared();

			return TaskEx.Run<int>(delegate
			{
				try
				{
					return socket.Receive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
				}
				catch (SocketException e)
				{	// cancelled asynchronously subsequently
					int errorCode = SocketExceptionHelper.GetSocketError(e);

					// An interrupted, aborted or would-block receive counts as no data (0), not an
					// error. Other socket errors propagate.
					if (errorCode == WSAEINTR || errorCode == ERROR_OPERATION_ABORTED || errorCode == WSAEWOULDBLOCK)
						return 0;

					throw;
				}
				catch (ObjectDisposedException)
				{	// disposed in another thread while reading
					return 0;
				}
				finally
				{
					objectLock.ExitShared();
				}
			});
		}

		public Task<int> SendAsync(ArraySegment<byte> buffer)
		{
			objectLock.EnsureNotDisposed();
			// Sending is refused while the channel is shared, and the exclusive hold serializes
			// sends. It is released inside the task, after the send completes or throws.
			objectLock.EnsureNotShared();
			objectLock.EnterExclusive();

			return TaskEx.Run<int>(delegate
			{
				try
				{
					return socket.Send(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
				}
				finally
				{
					objectLock.ExitExclusive();
				}
			});
		}

		/// <summary>
		/// Reads synchronously.
		/// </summary>
		/// <param name="buffer">An array of type <see cref="Byte"/> that is the location in data to start writing
		/// the data received.</param>
		/// <param name="offset">A <see cref="Int32"/> value that represents the offset in the byte array <paramref name="buffer"/> to
		/// begin writing the data.</param>
		/// <param name="bytesToRead">A <see cref="Int32"/> value that represents the number of bytes to read.</param>
		/// <returns>The number of bytes read.</returns>
		int ILegacyChannel.Receive(byte[] buffer, int offset, int bytesToRead)
		{
			objectLock.EnsureNotDisposed();
			// Same locking and cancel handling as ReceiveAsync, but run on the caller's thread.
			objectLock.EnterShared();

			try
			{
				return socket.Receive(buffer, offset, bytesToRead, SocketFlags.None);
			}
			catch (SocketException e)
			{	// cancelled asynchronously subsequently
				int errorCode = SocketExceptionHelper.GetSocketError(e);

				if (errorCode == WSAEINTR || errorCode == ERROR_OPERATION_ABORTED || errorCode == WSAEWOULDBLOCK)
					return 0;

				throw;
			}
			catch (ObjectDisposedException)
			{	// disposed in another thread while reading
				return 0;
			}
			finally
			{
				objectLock.ExitShared();
			}
		}

		/// <summary>
		/// Sends synchronously.
		/// </summary>
		/// <param name="buffer">An array of type <see cref="Byte"/> that is the location in data to start transmitting
		/// the data.</param>
		/// <param name="offset">A <see cref="Int32"/> value that represents the offset in the byte array <paramref name="buffer"/> to
		/// begin sending the data.</param>
		/// <param name="bytesToSend">A <see cref="Int32"/> value that represents the number of bytes to send.</param>
		/// <returns>The number of bytes sent.</returns>
		int ILegacyChannel.Send(byte[] buffer, int offset, int bytesToSend)
		{
			objectLock.EnsureNotDisposed();
			objectLock.EnsureNotShared();
			objectLock.EnterExclusive();

			try
			{
				return socket.Send(buffer, offset, bytesToSend, SocketFlags.None);
			}
			finally
			{
				objectLock.ExitExclusive();
			}
		}

		void ILegacyChannel.Close()
		{
			Dispose();
		}

		#endregion

		private Task DisposeOrCloseInternalAsync()
		{
			// Exchange lets exactly one caller take the socket. Later calls see null and do
			// nothing.
			ISocket socketCopy = Interlocked.Exchange(ref socket, null);
			if (socketCopy == null)
				return TaskEx.CompletedTask;

			// Dispose is preferred where the socket supports it, and Close is used otherwise.
			IDisposable d = socketCopy as IDisposable;
			if (d != null)
				d.Dispose();
			else
				socketCopy.Close();

			return TaskEx.CompletedTask;
		}

		private Task CloseInternalAsync()
		{
			// Half-closes sending only. Unlike receive, errors here are not filtered.
			socket.Shutdown(SocketShutdown.Send);
			return TaskEx.CompletedTask;
		}
		
		#region NetChannel compatibility

		public Optional<ISocket> Channel
		{
			get { return Optional.Some<ISocket>(socket); }
		}
		
		public Optional<Socket> Socket
		{
			get { return Optional<Socket>.None; }
		}
		
		int ILegacyChannel.Timeout
		{
			get { return socket.Timeout; }
			set { socket.Timeout = value; }
		}

		bool ILegacyChannel.Poll(int timeout)
		{
			return socket.Poll(timeout, SocketSelectMode.SelectRead);
		}
		#endregion
	}
}
