using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Rebex.AsyncHelpers;
using Rebex.Tasks;
using Rebex.Utils;

namespace Rebex.Net.Channels
{
	/// <summary>
	/// Adapter from <see cref="IChannel"/> to <see cref="ISocket"/> and <see cref="ISimpleSocket"/>
	/// interfaces - provides a simple wrapper of IChannel's methods into blocking Socket's methods. In no way
	/// aims to be entirely backward compatible with <see cref="Socket"/> (just sufficiently
	/// backward compatible to be used in place of our <see cref="Socket"/> wrapper -
	/// i.e. it works exclusively with our framework).<br/>
	/// Internal level class. Not intended to be part of public interface.
	/// </summary>
	internal class ChannelToRebexSocketAdapter : ISocket // implicitly also ISimpleSocket
	{
		/// <summary>
		/// How much is one of infinite timeouts (for <see cref="ISimpleSocket"/>) represented, in milliseconds.
		/// </summary>
		public const int OPERATION_INFINITE_TIMEOUT_VALUE = -1;

		private const int DEFAULT_POLL_BUFFER_SIZE_IN_BYTES = 8192;
		private const string RECONNECT_MESSAGE_ERROR = "ChannelToRebexSocketAdapter - could not reconnect socket.";

		
		private readonly IChannel _channel;
		private readonly EndPoint _localEndPoint;
		private readonly EndPoint _remoteEndPoint;

		private bool _disposed; // = false

		private Task<int> _pollTask;
		private ArrayView<byte> _pollBuffer;
		
		private readonly OnOffSwitch _receiveClosedSwitch;

		// atomic operations only. for _timeoutInMs (do not do _timeoutInMs = unchecked(_timeoutInMs + __delta);)
		private int _timeoutInMs;
		
		public ChannelToRebexSocketAdapter(IChannel channel, EndPoint localEndPoint, EndPoint remoteEndPoint)
		{
			if (channel == null)
				throw new ArgumentNullException("channel");
			if (localEndPoint == null)
				throw new ArgumentNullException("localEndPoint");
			if (remoteEndPoint == null)
				throw new ArgumentNullException("remoteEndPoint");

			_channel = channel;
			_localEndPoint = localEndPoint;
			_remoteEndPoint = remoteEndPoint;

			_receiveClosedSwitch = new OnOffSwitch();
			_timeoutInMs = OPERATION_INFINITE_TIMEOUT_VALUE;
		}

		public void Dispose()
		{
			if (_disposed)
			{
				return;
			}

			Dispose(true);
			_disposed = true;
		}

		public bool Poll(int timeout)
		{
			return Poll(timeout, SocketSelectMode.SelectRead);
		}

		public int Receive(byte[] buffer, int offset, int count)
		{
			throwIfDisposed();

			return Receive(buffer, offset, count, SocketFlags.None);
		}

		public int Send(byte[] buffer, int offset, int count)
		{
			throwIfDisposed();

			return Send(buffer, offset, count, SocketFlags.None);
		}

		public int Timeout
		{
			get
			{
				throwIfDisposed();

				return _timeoutInMs;
			}
			set
			{
				throwIfDisposed();

				// Zero and negative values both mean infinite, so the getter returns -1 after
				// setting 0.
				_timeoutInMs = value <= 0 ? OPERATION_INFINITE_TIMEOUT_VALUE : value;
			}
		}

		public bool Connected
		{
			get
			{
				throwIfDisposed();

				// The adapter is built over an already open channel and never tracks
				// disconnection, so this stays true until disposal.
				return true;
			}
		}

		public EndPoint LocalEndPoint
		{
			get
			{
				throwIfDisposed();

				return _localEndPoint;
			}
		}

		public EndPoint RemoteEndPoint
		{
			get
			{
				throwIfDisposed();

				return _remoteEndPoint;
			}
		}

		public bool Poll(int microSeconds, SocketSelectMode mode)
		{
			throwIfDisposed();

			// early exit
			bool isSurplusPollAllowed = !_pollBuffer.IsEmpty;
			if (isSurplusPollAllowed)
			{
				// A non-zero offset means unread bytes are still waiting in the poll buffer, so a
				// read would return at once without touching the channel.
				bool containsSurplusData = _pollBuffer.Offset != 0;
				if (containsSurplusData)
				{
					return true;
				}
			}
			
			// There already exist poll task -> wait until poll is completed or at most `microSeconds`.

#pragma warning disable S1066 // Mergeable if statements should be combined
			if (_pollTask != null)
			{
				// checking io status - if not completed yet, sleep for some time (some context switches). This is approach "best effort"
				// where at most we wait for microSeconds, but possibly not that long when we know no data are expected, but we gave other thread
				// cpu cycles to do operation.
				if (!waitForPollTask(0))
					Thread.Sleep(0);

				// The poll reports only whether the pending receive has finished; a finished
				// receive that failed or returned zero bytes still counts as readable, as with a
				// socket at end of stream.
				return waitForPollTask(microSeconds);
			}
#pragma warning restore S1066 // Mergeable if statements should be combined

			// No poll task -> there is no pending IO operation
			// and _receiveClosedSwitch informs about receive-shutdown
			if (_receiveClosedSwitch.IsOn)
			{
				// After the peer closed the receive side, a read returns 0 immediately, so a
				// socket poll reports readable.
				return true;
			}

			startPollTask();
			return waitForPollTask(microSeconds);
		}

		private void startPollTask()
		{
			// Create poll task
			if (_pollBuffer.IsEmpty)
			{
				// The poll buffer is allocated once and kept for the life of the adapter; later
				// polls reuse the same array once it has been zeroed by the copy helper.
				_pollBuffer = new byte[DEFAULT_POLL_BUFFER_SIZE_IN_BYTES].Slice();
			}

			// The pending receive fills the poll buffer, not a caller's buffer, so the bytes it
			// brings in are held here until a later Receive copies them out.
			_pollTask = ((IReceiveChannel)_channel).ReceiveAsync((ArraySegment<byte>)_pollBuffer);
		}

		public void Connect(EndPoint remoteEP)
		{
			throwIfDisposed();
			throwAlreadyConnectedException();
		}

		public void Connect(string serverName, int serverPort)
		{
			throwIfDisposed();
			throwAlreadyConnectedException();
		}

		public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			throwIfDisposed();

			var segment = new ArraySegment<byte>(buffer, offset, count);
			var channelSendTask = ((ISendChannel)_channel).SendAsync(segment);
			var timeoutedChannelSendTask = applyTimeoutForTask(channelSendTask);
			timeoutedChannelSendTask.WaitAndRethrowFirstException();
			return timeoutedChannelSendTask.Result;
		}

		public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
		{
			throwIfDisposed();

			// ReSharper disable once InconsistentNaming
			ArrayView<byte> userBuffer = buffer.Slice(offset, count);

			if (userBuffer.IsEmpty)
			{
				return 0;
			}

			if (_receiveClosedSwitch.IsOn)
			{
				return 0; // means socket was closed at other end's side
			}

			// Leftover bytes from an earlier poll must be drained before any new channel read, or
			// data would arrive out of order.
			bool anySurplusDataFromLastPoll = _pollBuffer.Offset != 0;
			if (anySurplusDataFromLastPoll)
			{
				return copyFromPollBufferToUserBuffer(userBuffer);
			}

			// There is no poll task and no timeout -> use user's buffer for direct IO
			if (_pollTask == null && _timeoutInMs == OPERATION_INFINITE_TIMEOUT_VALUE)
			{
				// With no poll pending, the channel fills the caller's buffer directly and skips
				// the extra copy.
				Task<int> channelRecvTask = ((IReceiveChannel)_channel).ReceiveAsync((ArraySegment<byte>)userBuffer);
				var timeoutedChannelRecvTask = applyTimeoutForTask(channelRecvTask);
				timeoutedChannelRecvTask.WaitAndRethrowFirstException();
				return timeoutedChannelRecvTask.Result;
			}
			if (_pollTask == null)
			{
				startPollTask();
			}
			
			// ok, there is pollTask... let's continue as expected :-(
			Task<int> timeoutedPollTask = applyTimeoutForTask(_pollTask);
			timeoutedPollTask.WaitAndRethrowFirstException();

			// Clearing the task only after the wait succeeds keeps a timed-out or failed poll
			// pending, so the next call waits on the same receive again.
			_pollTask = null; // drop completed task, if error occured, throw exception to the user
			int readBytes = timeoutedPollTask.Result;

			if (readBytes == 0)
			{
				// Zero bytes from the channel means end of stream; the switch makes every later
				// Receive and Poll answer without calling the channel.
				_receiveClosedSwitch.On();
			}

			// In readBytes is fresh data. In surplus are stale "pollBuffer.Count - readBytes" thus we shorten the
			// pollBuffer.Count with readBytes, so directly after that we can copyFromPollBufferToUserBuffer() all receive
			// data from pollBuffer until it is empty (pollBuffer.Count == 0), and then read directly to the
			// userBuffer.
					
			_pollBuffer = _pollBuffer.Slice(0, readBytes);

			return copyFromPollBufferToUserBuffer(userBuffer);
		}

		public void Shutdown(SocketShutdown how)
		{
			throwIfDisposed();

			// Receive shutdown needs no channel call; only send shutdown is passed on.
			if (how == SocketShutdown.Receive)
			{
				return;
			}

			((ISendChannel)_channel).ShutdownAsync().Wait();
		}

		public void Close()
		{
			Dispose();
		}

		protected void Dispose(bool disposing)
		{
			if (disposing)
			{
				_channel.Dispose();
			}
		}

		private Task<int> applyTimeoutForTask(Task<int> originalTask)
		{
			if (_timeoutInMs == OPERATION_INFINITE_TIMEOUT_VALUE)
			{
				return originalTask;
			}
				
			// A timeout wraps the task rather than cancelling it, so the channel operation can
			// still complete after the caller has given up.
			return originalTask.WaitAsync(TimeSpan.FromMilliseconds(_timeoutInMs));
		}

		private void throwIfDisposed()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(typeof (ChannelToRebexSocketAdapter).FullName);
			}
		}

		private void throwAlreadyConnectedException()
		{
			throw new InvalidOperationException(RECONNECT_MESSAGE_ERROR);
		}

		private bool waitForPollTask(int microSeconds)
		{
			if (microSeconds == 0)
			{
				return _pollTask.IsCompleted;
			}

			if (microSeconds < 0)
			{
				_pollTask.Wait(OPERATION_INFINITE_TIMEOUT_VALUE);
				return _pollTask.IsCompleted;
			}

			// Poll takes microseconds but Task.Wait takes milliseconds, so 1500 µs becomes 2 ms
			// after Convert rounds half to even; values under 500 µs become a zero-millisecond
			// wait.
			int realMilliSeconds = Convert.ToInt32(microSeconds * 0.001);
			_pollTask.Wait(realMilliSeconds);
			return _pollTask.IsCompleted;
		}

		/// <summary>
		/// Just copies min(_pollBuffer.Count, userBuffer.Count) from _pollBuffer to parameter userBuffer.
		/// If Count of remaining data in _pollBuffer is zero, than this method also "zeroes" _pollBuffer, so
		/// when reading from poll buffer is requested next time, we know it contains no leftover data and we
		/// are recognizing this situation with <c>_pollBuffer.Offset == 0</c>
		/// </summary>
		private int copyFromPollBufferToUserBuffer(ArrayView<byte> userBuffer)
		{
			int copiedBytes = Math.Min(userBuffer.Count, _pollBuffer.Count);
			_pollBuffer.Slice(0, copiedBytes).CopyTo(userBuffer);
			
			// Notify pollBuffer it is empty.
			_pollBuffer = copiedBytes < _pollBuffer.Count ? _pollBuffer.Slice(copiedBytes) : _pollBuffer.Array.Slice().ZeroBytes();
			
			return copiedBytes;
		}
	}
}
