/*
 * Wraps an ISocket as a channel by running its blocking Receive and Send calls on background
 * tasks, with a ChannelStateHolder tracking disposal, shutdown and the number of reads and sends
 * in progress. Receive turns interruption, abort and would-block socket errors, and a disposed
 * socket, into a zero-byte result instead of an exception. Shutdown closes only the sending
 * direction. Disposal first requests shutdown, then has the state holder run the socket-closing
 * step.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net.Channels.Internal;
using Rebex.Tasks;
using Rebex.Utils.Functional;

namespace Rebex.Net.Channels
{
	internal sealed class RebexISocketToChannelAdapter : IChannel, ISocketOwner
	{
		#region Constants

		/// <summary>
		/// Socket error codes that ReceiveAsync reports as a 0-byte read rather than rethrowing.
		/// </summary>
		private const int SOCKET_INTERRUPTED_ERROR = 10004;
		private const int WSA_OPERATION_ABORTED_ERROR = 995;
		private const int WSA_EWOULDBLOCK_ERROR = 10035;

		#endregion

		#region Fields

		private readonly ChannelStateHolder<RebexISocketToChannelAdapter> _channelState;
		private ISocket _socket;

		#endregion

		#region Constructors

		public RebexISocketToChannelAdapter(ISocket socket)
		{
			if (socket == null)
				throw new ArgumentNullException("socket");

			_socket = socket;
			_socket.Timeout = -1;

			_channelState = new ChannelStateHolder<RebexISocketToChannelAdapter>();
		}

		#endregion

		#region Public methods

		public void Dispose()
		{
			// Blocks until async disposal ends; DisposeAsyncInner swallows every exception, so
			// this wait does not rethrow shutdown or close failures.
			DisposeAsync().AsTask().Wait();
		}

		public Task DisposeAsync()
		{
			return DisposeAsyncInner();
		}

		public Task<int> ReceiveAsync(ArraySegment<byte> data)
		{
			// These checks run synchronously, so a disposed channel throws from the call itself,
			// not from the returned task.
			_channelState.ThrowIfDisposed();
			_channelState.IncrementReadOperationProgressCount();

			// The counter is raised before the task is scheduled and lowered in the finally, so it
			// stays balanced even when Receive throws.
			return TaskTools.Run(() =>
			{
				try
				{
					return _socket.Receive(data.Array, data.Offset, data.Count, SocketFlags.None);
				}
				catch (SocketException ex)
				{
					var errorCode = NetworkUtil.GetErrorCode(ex);

					if (errorCode == SOCKET_INTERRUPTED_ERROR ||
						errorCode == WSA_OPERATION_ABORTED_ERROR ||
						errorCode == WSA_EWOULDBLOCK_ERROR)
					{
						// To the caller, an interrupted or aborted receive looks the same as end
						// of stream.
						return 0;
					}

					throw;
				}
				catch (ObjectDisposedException)
				{
					// A receive that meets an already disposed socket also yields 0.
					return 0;
				}
				finally
				{
					_channelState.DecrementReadOperationProgressCount();
				}
			});
		}

		public Task<int> SendAsync(ArraySegment<byte> data)
		{
			_channelState.ThrowIfDisposed();
			// Sends are refused after shutdown, while receives stay allowed. Send errors are not
			// mapped and propagate through the task.
			_channelState.ThrowIfInShutdownState();
			_channelState.IncrementSendOperationProgressCount();

			return TaskTools.Run(() =>
			{
				try
				{
					return _socket.Send(data.Array, data.Offset, data.Count, SocketFlags.None);
				}
				finally
				{
					_channelState.DecrementSendOperationProgressCount();
				}
			});
		}

		public Task ShutdownAsync()
		{
			_channelState.ThrowIfDisposed();
			return ShutdownInner();
		}

		public override string ToString()
		{
			_channelState.ThrowIfDisposed();
			return StringUtil.Format("Channel Info: {0}", _channelState);
		}

		#endregion

		#region Private methods

		private async Task DisposeAsyncInner()
		{
			try
			{
				// Shutdown goes first, so the send side is closed before the socket is disposed.
				// Its failure is ignored so that disposal still runs.
				await ShutdownInner().ConfigureAwait(false);
			}
			catch (Exception)
			{
				/*ignored*/
			}

			try
			{
				await _channelState.RequestDispose(DisposeSocketAsync).ConfigureAwait(false);
			}
			catch (Exception)
			{
				/*ignored*/
			}
		}

		private Task ShutdownInner()
		{
			return _channelState.RequestShutdown(() =>
			{
				// Only the send direction is closed, so data from the peer can still be read
				// afterwards.
				_socket.Shutdown(SocketShutdown.Send);

				return TaskTools.CompletedTask;
			});
		}

		#endregion

		#region ISocketOwner implementation

		/// <summary>
		/// Exposes the wrapped socket. No System.Net.Sockets.Socket exists here, so NetSocket is
		/// always None.
		/// </summary>
		public Optional<ISocket> RebexSocket => Optional.Some(_socket);

		public Optional<Socket> NetSocket => Optional<Socket>.None;

		#endregion

		#region AysncDisposable

		private Task DisposeSocketAsync()
		{
			// The atomic swap hands the socket to one caller only. Later or concurrent calls see
			// null and return at once, so the socket is closed at most once.
			var socket = Interlocked.Exchange(ref _socket, null);

			if (socket == null)
				return TaskTools.CompletedTask;

			// Dispose is preferred when the socket supports it; otherwise Close is used.
			var disposable = socket as IDisposable;

			if (disposable != null)
				disposable.Dispose();
			else
				socket.Close();

			return TaskTools.CompletedTask;
		}

		#endregion
	}
}
