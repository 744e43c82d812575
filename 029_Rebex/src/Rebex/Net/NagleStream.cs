using System;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Sockets;

namespace Rebex.Net
{
	/// <summary>
	/// Transport stream that wraps the specified <see cref="ISocket"/>.
	/// </summary>
	internal sealed class NagleStream : GenericTransportStream, IAsyncTransportStream, IAsyncShutdownStream, IDisposable, IAsyncDisposable, ISocketProvider, ISystemSocketProvider, ITransportStream
	{
		private const int WSAEINTR = 10004;
		private const int ERROR_OPERATION_ABORTED = 995;
		private const int WSAEWOULDBLOCK = 10035;
		private readonly AsyncLock<NagleStream> asyncLock;

		private ISocket socket;

		/// <summary>
		/// Initializes a new instance of the <see cref="NagleStream"/> class.
		/// </summary>
		/// <param name='socket'>
		/// Instance of <see cref="ISocket"/> to wrap.
		/// </param>
		/// <remarks>
		/// The <paramref name="socket"/> parameter must not be null.
		/// </remarks>
		public NagleStream(ISocket socket)
		{
			if (socket == null)
				throw new ArgumentNullException(nameof(socket));

			this.socket = socket;
			// A timeout of -1 makes blocking reads and writes wait without limit until the caller
			// sets a different value through ITransportStream.Timeout.
			this.socket.Timeout = -1;

			asyncLock = new AsyncLock<NagleStream>();
		}

		/// <summary>
		/// Releases all unmanaged and managed resources used by this object.
		/// </summary>
		public void Dispose()
		{
			// Blocks the caller until the asynchronous dispose completes, so any exception other
			// than those swallowed inside surfaces wrapped by the task.
			DisposeAsync().AsTask().Wait();
		}

		/// <summary>
		/// Asynchronously releases all unmanaged and managed resources used by this <see cref="NagleStream"/> object.
		/// </summary>
		/// <returns>
		/// A value task that represents the asynchronous dispose operation.
		/// </returns>
		public ValueTask DisposeAsync()
		{
			return DisposeInternalAsync();
		}

		async ValueTask DisposeInternalAsync()
		{
			try
			{
				// Shutdown runs before the socket is closed so the peer sees the end of the
				// sending side first. Any failure here or in closing is swallowed, so disposing
				// twice or after an error never throws.
				await ShutdownInternalAsync().ConfigureAwait(false);
				await asyncLock.AcquireExclusiveAsync(CloseSocketAsync).ConfigureAwait(false);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Asynchronously reads a sequence of bytes from the current stream, advances the position within the stream by the number of bytes read, and returns the number of bytes read.
		/// </summary>
		/// <param name='buffer'>
		/// The array of bytes.
		/// </param>
		/// <returns>
		/// Number of bytes read after the method returns.
		/// </returns>
		public Task<int> ReadAsync(ArraySegment<byte> buffer)
		{
			asyncLock.ThrowIfDisposed();
			asyncLock.LockRead();

			return TaskHelper.RunTaskAsync<int>((Func<int>)delegate
				{
					try
					{
						return socket.Receive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
					}
					catch (SocketException ex)
					{
						int num = SocketsHelper.ReadErrorCode(ex);
						switch (num)
						{
							// Interrupted, aborted and would-block receives are reported as 0
							// bytes, which callers treat the same as end of data.
							case WSAEINTR:
							case ERROR_OPERATION_ABORTED:
							case WSAEWOULDBLOCK:
								return 0;
							default:
								throw;
						}
					}
					catch (ObjectDisposedException)
					{
						return 0;
					}
					finally
					{
						// The read lock is released inside the task, so it stays held until the
						// receive actually finishes, not just until the task is created.
						asyncLock.ReleaseRead();
					}
				});
		}

		/// <summary>
		/// Asynchronously writes a sequence of bytes to the current stream, advances the current position within this stream by the number of bytes written, and returns the number of bytes written.
		/// </summary>
		/// <param name='buffer'>
		/// The array of bytes.
		/// </param>
		/// <returns>
		/// The number of bytes written.
		/// </returns>
		public Task<int> WriteAsync(ArraySegment<byte> buffer)
		{
			asyncLock.ThrowIfDisposed();
			asyncLock.LockWrite();
			// Unlike reads, writes also wait on the lock before starting, so a send cannot begin
			// while another exclusive operation is in progress.
			asyncLock.Wait();

			return TaskHelper.RunTaskAsync<int>((Func<int>)delegate
				{
					try
					{
						return socket.Send(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
					}
					finally
					{
						asyncLock.ReleaseWrite();
					}
				});
		}

		/// <summary>
		/// Asynchronously shuts down the sending side of the wrapped socket.
		/// </summary>
		public Task ShutdownAsync()
		{
			asyncLock.ThrowIfDisposed();
			return ShutdownInternalAsync();
		}

		/// <summary>
		/// Converts the object to string that contains its state information.
		/// </summary>
		/// <returns>
		/// String with information about the instance.
		/// </returns>
		public override string ToString()
		{
			asyncLock.ThrowIfDisposed();
			return StringHelper.Concatenate("NagleStream: ", asyncLock);
		}

		private Task ShutdownInternalAsync()
		{
			return asyncLock.AcquireAsync(ShutdownSend);
		}

		private Task CloseSocketAsync()
		{
			// Interlocked.Exchange makes sure only one caller gets the socket, so it is disposed
			// or closed at most once. After this, socket is null and any member that touches it
			// without checking will fail.
			ISocket current = Interlocked.Exchange<ISocket>(ref socket, null);

			if (current != null)
			{
				IDisposable disposable = current as IDisposable;

				if (disposable != null)
					disposable.Dispose();
				else
					current.Close();
			}

			return TaskHelper.CompletedTask;
		}

		private Task ShutdownSend()
		{
			// Only the sending direction is shut down, so data from the peer can still be
			// received.
			socket.Shutdown(SocketShutdown.Send);

			return TaskHelper.CompletedTask;
		}

		/// <summary>
		/// Gets the <see cref="ISocket"/> wrapped in this stream.
		/// </summary>
		/// <value>
		/// The <see cref="ISocket"/> wrapped in this stream.
		/// </value>
		public Optional<ISocket> InnerSocket
		{
			get
			{
				// Returns Some even after disposal, when the wrapped socket has been set to null.
				return Optional.Some<ISocket>(socket);
			}
		}

		/// <summary>
		/// Gets an instance of <see cref="Socket"/> wrapped in this stream.
		/// </summary>
		/// <value>
		/// Always empty, as this stream does not wrap a <see cref="Socket"/> directly.
		/// </value>
		public Optional<Socket> AsSocket
		{
			get
			{
				return Optional.None<Socket>();
			}
		}

		#region ITransportStream Members

		int ITransportStream.Timeout
		{
			get
			{
				return socket.Timeout;
			}
			set
			{
				socket.Timeout = value;
			}
		}

		bool ITransportStream.Poll(int timeout)
		{
			return socket.Poll(timeout, SocketSelectMode.SelectRead);
		}

		int ITransportStream.Read(byte[] buffer, int offset, int count)
		{
			asyncLock.ThrowIfDisposed();
			asyncLock.LockRead();

			try
			{
				return socket.Receive(buffer, offset, count, SocketFlags.None);
			}
			catch (SocketException ex)
			{
				int num = SocketsHelper.ReadErrorCode(ex);
				switch (num)
				{
					case WSAEINTR:
					case ERROR_OPERATION_ABORTED:
					case WSAEWOULDBLOCK:
						return 0;
					default:
						throw;
				}
			}
			catch (ObjectDisposedException)
			{
				return 0;
			}
			finally
			{
				asyncLock.ReleaseRead();
			}
		}

		int ITransportStream.Write(byte[] buffer, int offset, int count)
		{
			asyncLock.ThrowIfDisposed();
			asyncLock.LockWrite();
			asyncLock.Wait();

			try
			{
				return socket.Send(buffer, offset, count, SocketFlags.None);
			}
			finally
			{
				asyncLock.ReleaseWrite();
			}
		}
		void ITransportStream.Close()
		{
			Dispose();
		}

		#endregion
	}
}
