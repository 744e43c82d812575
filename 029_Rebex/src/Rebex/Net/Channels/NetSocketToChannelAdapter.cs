/*
 * Wraps a .NET Socket as a channel with two asynchronous styles. The Task style, ReceiveAsync and
 * SendAsync, creates a fresh TaskCompletionSource for each call. The explicit
 * IAsyncOperationResultChannel style reuses one AsyncOperationResult per direction. Both styles go
 * through initSocketOperation, which loads the direction's single reused SocketAsyncEventArgs with
 * the buffer and stores the completion object in UserToken. socketOperation_Completed then picks
 * the matching completion routine by token type. Shutdown and dispose pass through a
 * ChannelStateHolder; disposing first shuts down the send side, then releases the socket and event
 * args and cancels the last pending operations.
 */
using System;
using System.Diagnostics.Contracts;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Net.Channels.Internal;
using Rebex.Tasks;
using Rebex.Utils;
using Rebex.Utils.Functional;
using ExceptionGuard = Rebex.Utils.Functional.FuncUtils;

namespace Rebex.Net.Channels
{
	/// <summary>
	/// Adapter from <see cref="Socket"/> to <see cref="IChannel"/> interface - in order to be
	/// used by <see cref="IrisChannel"/> (or new updated TLS/SSL which works with <see cref="ISocket"/>).
	/// Internal level class. Not intended to be part of public interface.
	/// </summary>
	internal class NetSocketToChannelAdapter : IAsyncOperationResultChannel, ISocketOwner
	{
		/// <summary>
		/// These Winsock codes mean the connection was aborted, the connection was reset, or the
		/// handle is not a socket. DoShutdown ignores exactly these three, so shutting down a
		/// connection the peer already dropped does not throw.
		/// </summary>
		private const int WSAECONNABORTED = 10053;
		private const int WSAECONNRESET = 10054;
		private const int WSAENOTSOCK = 10038;

		/// <summary>
		/// Holds the shutdown/dispose state: the ThrowIfDisposed and ThrowIfInShutdownState checks,
		/// plus RequestShutdown and RequestDispose, all go through it.
		/// </summary>
		private readonly ChannelStateHolder<NetSocketToChannelAdapter> _channelState;

		private bool _disposed;
		/// <summary>
		/// Dispose(bool) sets this to null; initSocketOperation then treats a null socket as
		/// cancellation instead of throwing.
		/// </summary>
		private Socket _socket;
		/// <summary>
		/// There is one event-args object per direction, so each read reuses _readSaergs and each
		/// write reuses _writeSeargs, overwriting the previous buffer and UserToken.
		/// </summary>
		private SocketAsyncEventArgs _readSaergs;
		private SocketAsyncEventArgs _writeSeargs;

		/// <summary>
		/// These hold the latest Task-style completion sources, so tryCancelIoOperations can cancel
		/// whatever is still pending on dispose.
		/// </summary>
		private TaskCompletionSource<int> _lastReadTcs;
		private TaskCompletionSource<int> _lastWriteTcs;
		// ---

		private static readonly Func<Socket, SocketAsyncEventArgs, bool> _asyncSocketReceiveFunc = asyncReceive;
		/// <summary>
		/// Cached static delegates let each operation reuse the same delegate instead of allocating
		/// one; initSocketOperation calls them to start the socket operation.
		/// </summary>
		private static readonly Func<Socket, SocketAsyncEventArgs, bool> _asyncSocketSendFunc = asyncSend;

		/// <summary>
		/// The explicit-interface path reuses these; Reinit resets them before each operation, so
		/// callers get the same instance every time.
		/// </summary>
		private readonly AsyncOperationResult<int> _lastReadAsyncOperation;
		private readonly AsyncOperationResult<int> _lastWriteAsyncOperation;
		
		// ---
		public NetSocketToChannelAdapter(Socket socket)
		{
			if (socket == null)
				throw new ArgumentNullException("socket");
			
			_socket = socket;
			_channelState = new ChannelStateHolder<NetSocketToChannelAdapter>();
			
			_readSaergs = createSocketEventArgs();
			_writeSeargs = createSocketEventArgs();

			_disposed = false;
			_lastReadTcs = null;
			_lastWriteTcs = null;

			_lastReadAsyncOperation = new AsyncOperationResult<int>();
			_lastWriteAsyncOperation = new AsyncOperationResult<int>();
		}

		/// <summary>
		/// Receiving is allowed after shutdown, because DoShutdown closes only the send direction.
		/// </summary>
		public virtual Task<int> ReceiveAsync(ArraySegment<byte> data)
		{
			_channelState.ThrowIfDisposed();
			
			var tcs = new TaskCompletionSource<int>();
			_lastReadTcs = tcs;
			
			initSocketOperation(tcs, data, _asyncSocketReceiveFunc, _readSaergs);

			return tcs.Task;
		}
		
		public virtual Task<int> SendAsync(ArraySegment<byte> data)
		{
			// Sends are refused once shutdown has been requested.
			_channelState.ThrowIfDisposed();
			_channelState.ThrowIfInShutdownState();
			
			// returned to user - must not be reused... only ArrayView can be
			// re-used, thus is created new.
			var tcs = new TaskCompletionSource<int>();
			_lastWriteTcs = tcs;
			
			initSocketOperation(_lastWriteTcs, data, _asyncSocketSendFunc, _writeSeargs);

			return tcs.Task;
		}

		// Puts socket into shut down state. This method do not dispose
		// any resources held by the instance (because user may want to
		// re-Open them again), so it does not break IDisposable guarantee.
		public virtual Task ShutdownAsync()
		{
			_channelState.ThrowIfDisposed();
			return doShutdown();
		}
		
		public void Dispose()
		{
			// Blocks on DisposeAsync. disposeAsyncInner catches exceptions escaping its awaits, so
			// shutdown or dispose failures surface there only if they get past that catch.
			DisposeAsync().Wait();
		}

		public Task DisposeAsync()
		{
			return disposeAsyncInner();
		}
		
		protected virtual void Dispose(bool disposing)
		{
			// Each resource is released in its own guard, so a failure in one does not skip the
			// others. The nulls let initSocketOperation see the disposal. Pending tasks are
			// cancelled last; TrySetCanceled leaves already completed ones untouched.
			if (disposing)
			{
				// dispose safe
				ExceptionGuard.WithExceptionGuard(() =>
					{
						_socket.Dispose(); // closes the socket
						_socket = null;
					});
				// dispose safe
				ExceptionGuard.WithExceptionGuard(() =>
					{
						_readSaergs.Dispose();
						_readSaergs = null;
					});
				// dispose safe
				ExceptionGuard.WithExceptionGuard(() =>
					{
						_writeSeargs.Dispose();
						_writeSeargs = null;
					});

				tryCancelIoOperations();
			}
		}

		protected virtual Task DoShutdown()
		{
			try
			{
				// Only sending is shut down, so the peer's remaining data can still be received.
				_socket.Shutdown(SocketShutdown.Send);
			}
			catch (SocketException socketException)
			{
				// ignore in cases:
				int errorCode = NetworkUtil.GetErrorCode(socketException);
				if (errorCode != WSAECONNABORTED &&
				    errorCode != WSAECONNRESET &&
				    errorCode != WSAENOTSOCK)
				{
					// not that exceptions, rethrow
					throw;
				}
			}

			return TaskTools.CompletedTask;
		}

		#region Helper methods

		// this could be done in Async<>Channel too but for the sake of code/instances economy (and on the fact that
		// only this can kinda benefit from creating the socketArgs once and forever) - lets put it here.
		private SocketAsyncEventArgs createSocketEventArgs()
		{
			var e = new SocketAsyncEventArgs {UserToken = null};
			// The handler is attached once per event-args object. It runs only when the socket
			// finishes the operation asynchronously.
			e.Completed += socketOperation_Completed;

			return e;
		}

		private void initSocketOperation(TaskCompletionSource<int> tcs, ArraySegment<byte> buffer,
		                                 Func<Socket, SocketAsyncEventArgs, bool> asyncSocketFunc,
		                                 SocketAsyncEventArgs socketIoEventArgs)
		{
			bool isCancellation = false;
			Exception lastError = null;
			
			try
			{
				// The field is copied to a local, so the null check and the socket call use the
				// same reference even if Dispose clears _socket in between.
				Socket socket = _socket;
				if ((socket == null) || (socketIoEventArgs == null))
				{
					isCancellation = true;
					return;
				}

				socketIoEventArgs.SetBuffer(buffer.Array, buffer.Offset, buffer.Count);
				socketIoEventArgs.UserToken = tcs;

				// ReceiveAsync and SendAsync return false when the operation finished
				// synchronously. The Completed event is not raised in that case, so the handler is
				// called directly here.
				if (!asyncSocketFunc(socket, socketIoEventArgs))
				{
					// signature of performed operation:
					socketOperation_Completed(socketIoEventArgs, socketIoEventArgs);
				}
				
				// The finally block still runs after this return. Both flags are unset, so the
				// task is left for the completion handler to finish.
				return;
			}
			catch (ObjectDisposedException)
			{
				// ObjectDisposedException from the socket or the args means the channel was
				// disposed concurrently, so the operation is reported as cancelled.
				isCancellation = true;
			}
			catch (Exception e)
			{
				lastError = e;
			}
			finally
			{
				try
				{
					// dispose to cancellation... set appropriate error/cancellation code
					if (isCancellation == true)
					{
						// The Try variants avoid throwing if the completion handler already
						// finished this source.
						tcs.TrySetCanceled();
					}
					else
					{
						if (lastError != null)
						{
							tcs.TrySetException(lastError);
						}
					}
				}
				catch (Exception e)
				{
					tcs.TrySetException(e);
				}
			}
		}

		/// <summary>
		/// Same flow as the TaskCompletionSource overload, but it completes a reused
		/// AsyncOperationResult.
		/// </summary>
		private void initSocketOperation(
			AsyncOperationResult<int> aor,
			ArraySegment<byte> buffer,
			Func<Socket, SocketAsyncEventArgs, bool> asyncSocketFunc,
			SocketAsyncEventArgs socketIoEventArgs)
		{
			bool isCancellation = false;
			Exception lastError = null;
			
			try
			{
				Socket socket = _socket;
				if (socket == null || socketIoEventArgs == null)
				{
					isCancellation = true;
					return;
				}

				socketIoEventArgs.SetBuffer(buffer.Array, buffer.Offset, buffer.Count);
				socketIoEventArgs.UserToken = aor;

				if (!asyncSocketFunc(socket, socketIoEventArgs))
				{
					// signature of performed operation:
					socketOperation_Completed(socketIoEventArgs, socketIoEventArgs);
				}
				
				return;
			}
			catch (ObjectDisposedException)
			{
				isCancellation = true;
			}
			catch (Exception e)
			{
				lastError = e;
			}
			finally
			{
				try
				{
					// dispose to cancellation... set appropriate error/cancellation code
					if (isCancellation == true)
					{
						aor.TrySetCanceled();
					}
					else
					{
						if (lastError != null)
						{
							aor.TrySetException(lastError);
						}
					}
				}
				catch (Exception e)
				{
					aor.TrySetException(e);
				}
			}
		}

		private static void socketOperation_Completed(object sender, SocketAsyncEventArgs e)
		{
			// The token type selects the route: a TaskCompletionSource means the Task style;
			// anything else is treated as an AsyncOperationResult.
			var tcs = e.UserToken as TaskCompletionSource<int>;
			if (tcs != null)
			{
				socketOperationTcs_Completed(tcs, e);
			}
			else
			{
				socketOperationAor_Completed(e.UserToken as AsyncOperationResult<int>, e);
			}
		}

		private static void socketOperationTcs_Completed(TaskCompletionSource<int> tcs, SocketAsyncEventArgs e)
		{
			Exception errDetail = null;
			int? completedBytes = null;
			bool isCancellation = false;

			try
			{
				// A failed socket operation becomes a SocketException carrying the error code. On
				// success, BytesTransferred is the result; for a receive, 0 signals the peer
				// closed its sending side.
				if (e.SocketError != SocketError.Success)
				{
					errDetail = new SocketException((int)e.SocketError);
				}
				else
				{
					completedBytes = e.BytesTransferred;
				}
				
				return;
			}
			catch (ObjectDisposedException)
			{
				isCancellation = true;
			}
			catch (Exception detail)
			{
				errDetail = detail;
			}
			finally
			{
				try
				{
					// UserToken is cleared before completing, so the reused args no longer point
					// at a finished completion object.
					e.UserToken = null;
					if (isCancellation)
					{
						tcs.TrySetCanceled();
					}
					else
					{
						if (errDetail != null)
						{
							tcs.TrySetException(errDetail);
						}
						else
						{
							// completedBytes always has a value here, because the success branch
							// is the only path that leaves both errDetail and isCancellation
							// unset.
							tcs.TrySetResult(completedBytes.Value);
						}
					}
				}
				catch (ObjectDisposedException ode)
				{
					tcs.TrySetException(ode);
				}
				catch (Exception exception)
				{
					tcs.TrySetException(exception);
				}
			}
		}

		private static void socketOperationAor_Completed(AsyncOperationResult<int> aor, SocketAsyncEventArgs e)
		{
			Exception errDetail = null;
			int? completedBytes = null;
			bool isCancellation = false;

			try
			{
				if (e.SocketError != SocketError.Success)
				{
					errDetail = new SocketException((int)e.SocketError);
				}
				else
				{
					completedBytes = e.BytesTransferred;
				}
				
				return;
			}
			catch (ObjectDisposedException)
			{
				isCancellation = true;
			}
			catch (Exception detail)
			{
				errDetail = detail;
			}
			finally
			{
				try
				{
					e.UserToken = null;
					if (isCancellation)
					{
						aor.TrySetCanceled();
					}
					else
					{
						if (errDetail != null)
						{
							aor.TrySetException(errDetail);
						}
						else
						{
							aor.TrySetResult(completedBytes.Value);
						}
					}
				}
				catch (ObjectDisposedException ode)
				{
					aor.TrySetException(ode);
				}
				catch (Exception exception)
				{
					aor.TrySetException(exception);
				}
			}
		}
		
		private void doDispose()
		{
			// A repeated dispose does not release anything again; it only re-cancels the last
			// pending operations.
			if (_disposed)
			{
				tryCancelIoOperations();
				return;
			}

			// dispose safely
			Dispose(true);
			_disposed = true;
		}

		private Task doShutdown()
		{
			// The holder receives DoShutdown as a callback and runs it under its own state rules.
			return _channelState.RequestShutdown(DoShutdown);
		}

		private async Task disposeAsyncInner()
		{
			try
			{
				// The send side is shut down before disposal. Each step is guarded, so a failing
				// shutdown does not prevent disposal.
				await ExceptionGuard.WithTaskExceptionGuard(this.doShutdown).ConfigureAwait(false);
				await ExceptionGuard.WithTaskExceptionGuard(requestDispose).ConfigureAwait(false);
			}
			catch (Exception)
			{
				// do exception "safe" dispose:
			}
		}

		private Task requestDispose()
		{
			return _channelState.RequestDispose(() =>
				{
					doDispose();
					return TaskTools.CompletedTask;
				});
		}

		private void tryCancelIoOperations()
		{
			// Each field is read once into a local before use.
			var lastReadTcs = _lastReadTcs;
			if (lastReadTcs != null)
			{
				lastReadTcs.TrySetCanceled();
			}

			var lastWriteTcs = _lastWriteTcs;
			if (lastWriteTcs != null)
			{
				lastWriteTcs.TrySetCanceled();
			}

			var lastReadAor = _lastReadAsyncOperation;
			if (lastReadAor != null)
			{
				lastReadAor.TrySetCanceled();
			}

			var lastWriteAor = _lastWriteAsyncOperation;
			if (lastWriteAor != null)
			{
				lastWriteAor.TrySetCanceled();
			}
		}

		public override string ToString()
		{
			_channelState.ThrowIfDisposed();
			return StringUtil.Format("Channel Info: {0}", _channelState);
		}
		#endregion

		#region Async send/recv wait-trigger functions

		private static bool asyncReceive(Socket socket, SocketAsyncEventArgs saeargs)
		{
			return socket.ReceiveAsync(saeargs);
		}
	
		private static bool asyncSend(Socket socket, SocketAsyncEventArgs saeargs)
		{
			return socket.SendAsync(saeargs);
		}
		#endregion

		#region Explicitly implemented interface methods and properties

		Optional<ISocket> ISocketOwner.RebexSocket
		{
			get
			{
				// This adapter wraps no Rebex socket; only the NetSocket property exposes
				// anything.
				return Optional<ISocket>.None;
			}
		}


		Optional<Socket> ISocketOwner.NetSocket
		{
			get
			{
				return (Optional<Socket>)_socket;
			}
		}


		#endregion

		// ---

		#region IAsyncOperationResult

		AsyncOperationResult<int> IAsyncOperationResultChannel.ReceiveDataAsync(ArraySegment<byte> data)
		{
			_channelState.ThrowIfDisposed();
			// Reinit resets the shared result object, so any reference kept from an earlier call
			// now sees the new operation.
			_lastReadAsyncOperation.Reinit();
			initSocketOperation(_lastReadAsyncOperation, data, _asyncSocketReceiveFunc, _readSaergs);
			return _lastReadAsyncOperation;
		}

		AsyncOperationResult<int> IAsyncOperationResultChannel.SendDataAsync(ArraySegment<byte> data)
		{
			_channelState.ThrowIfDisposed();
			// Unlike SendAsync, this path does not check the shutdown state.
			_lastWriteAsyncOperation.Reinit();
			initSocketOperation(_lastWriteAsyncOperation, data, _asyncSocketSendFunc, _writeSeargs);
			return _lastWriteAsyncOperation;
		}
		#endregion
	}
}
