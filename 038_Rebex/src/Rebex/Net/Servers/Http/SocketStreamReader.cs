using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using Rebex.Net;

#pragma warning disable 1591
namespace Rebex.Net.Servers.Http
{
	/// <summary>
	/// Buffers bytes read from the socket and serves them as raw bytes or as lines; the unread
	/// bytes are always _buffer[_bufferIndex.._bufferCount).
	/// </summary>
	internal sealed class SocketStreamReader : TextReader
	{
		private const int EndOfStreamConstant = -1;

		private readonly Socket _socket;
		private readonly HttpServerSession _parent;
		private readonly HttpServerSessionDispatcher _dispatcher;

		private readonly byte[] _buffer;
		private int _bufferIndex;
		private int _bufferCount;
		private bool _eof;
		private bool _readMode;
		private Task<int> _readTask;
		private StringBuilder _line;

		private LogWriterHelper Log =>
			_dispatcher.LogWriter;

		/// <summary>
		/// Sets the socket read timeout, in milliseconds.
		/// </summary>
		public void SetSocketTimeout(int timeoutMs)
		{
			if (_socket != null)
				_socket.Timeout = timeoutMs;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SocketStreamReader"/> class.
		/// </summary>
		internal SocketStreamReader(HttpServerSession parent, Socket socket, HttpServerSessionDispatcher dispatcher)
		{
			_socket = socket;
			_parent = parent;
			_dispatcher = dispatcher;
			// Fixed read-ahead size; one receive fills at most 2048 bytes.
			_buffer = new byte[2048];
		}

		/// <summary>
		/// Gets the session that owns the connection.
		/// </summary>
		public HttpServerSession Parent
		{
			get => _parent;
		}

		/// <summary>
		/// The socket used for communication, if any.
		/// </summary>
		/// <remarks>This property can return <c>null</c> if the stream is not attached to any socket.</remarks>
		internal Socket Socket => _socket;

		/// <summary>
		/// Returns the current content of the read-ahead buffer.
		/// </summary>
		public HttpServerSession GetBuffer(out ArraySegment<byte> buffer)
		{
			// Hands over only the unread bytes.
			buffer = new ArraySegment<byte>(_buffer, _bufferIndex, _bufferCount - _bufferIndex);
			// After the hand-over the connection belongs to the caller, so a later close must not
			// close the socket.
			_readMode = true;
			// Later reads return 0 bytes from here on.
			_eof = true; // stream cannot be used afterwards; use buffer directly

			return _parent;
		}

		/// <summary>
		/// Reads bytes from the remote host.
		/// </summary>
		private int ReadInternal(byte[] buffer, int offset, int size)
		{
			// Only one receive may be in progress; a read while an async receive is pending fails.
			if (_readTask != null)
				throw new InvalidOperationException("Previous receive not finished yet.");

			if (_eof)
			{
				_dispatcher.DispatchEvents();
				return 0;
			}

			// wait for data on socket until timeout
			if (_dispatcher.Timeout > 0)
			{
				_dispatcher.DispatchEvents();
				if (!_socket.ControlWait(_dispatcher.Timeout * 1000))
					throw new HttpException("Response reading timeout.", HttpExceptionStatus.RequestTimedOut);
			}

			_dispatcher.DispatchEvents();
			int bytes = _socket.Receive(buffer, offset, size);
			// Zero bytes means the peer closed the connection, so the reader closes and marks end
			// of stream.
			if (bytes > 0)
				Log.WriteData(LogLevel.Verbose, "HTTP", "Received data:", buffer, offset, bytes);
			else
			{
				Log.Write(LogLevel.Verbose, "HTTP", "Socket closed by the server.");
				CloseConnection();
			}

			return bytes;
		}

		private async Task<int> ReadInternalAsync(Memory<byte> asyncReadBuffer)
		{
			if (_readTask != null)
				throw new InvalidOperationException("Previous receive not finished yet.");

			if (_eof)
			{
				_dispatcher.DispatchEvents();
				return 0;
			}

			ArraySegment<byte> segment;
			byte[] temp = null;
			if (!MemoryMarshal.TryGetArray<byte>(asyncReadBuffer, out segment))
			{
				temp = new byte[asyncReadBuffer.Length];
				segment = new ArraySegment<byte>(temp);
			}

			var receiveTask = ((IAsyncReceiver)_parent).ReceiveAsync(segment);
			if (_dispatcher.Timeout > 0)
				receiveTask = receiveTask.WithTimeout(TimeSpan.FromMilliseconds(_dispatcher.Timeout));
			if (_dispatcher.Context != null && _dispatcher.Context.CancellationToken.CanBeCanceled)
				receiveTask = receiveTask.WithCancellation(_dispatcher.Context.CancellationToken);

			try
			{
				int bytes = await receiveTask.ConfigureAwait(false);

				if (bytes > 0)
				{
					if (temp != null)
						temp.AsSpan(0, bytes).CopyTo(asyncReadBuffer.Span);
					Log.WriteData(LogLevel.Verbose, "HTTP", "Received data:", segment.Array, segment.Offset, bytes);
				}
				else
				{
					Log.Write(LogLevel.Verbose, "HTTP", "Socket closed by the server.");
					await CloseConnectionAsync().ConfigureAwait(false);
				}

				return bytes;
			}
			catch (TimeoutException)
			{
				throw new HttpException("Response reading timeout.", HttpExceptionStatus.RequestTimedOut);
			}
			catch (OperationCanceledException)
			{
				throw new HttpException("Operation was canceled.", HttpExceptionStatus.Cancelled);
			}
		}

		/// <summary>
		/// Ensures the read-ahead buffer contains data, optionally waiting for it indefinitely.
		/// </summary>
		public bool FillBuffer(bool wait)
		{
			// true maps to -1 (wait without limit), false to 0 (poll only).
			return FillBuffer(wait ? -1 : 0);
		}

		/// <summary>
		/// Ensures the read-ahead buffer contains data asynchronously, optionally waiting for it indefinitely.
		/// </summary>
		public Task<bool> FillBufferAsync(bool wait)
		{
			return FillBufferAsync(wait ? -1 : 0);
		}

		/// <summary>
		/// Ensures the read-ahead buffer contains data, waiting at most the specified time in milliseconds (-1 means infinite).
		/// </summary>
		public bool FillBuffer(int timeout)
		{
			// Converts milliseconds to the microseconds ControlWait expects, for example 5 becomes
			// 5000; -1 skips the wait and blocks in the receive.
			if (timeout >= 0 && !ControlWait(timeout * 1000))
				return false;

			if (_bufferIndex >= _bufferCount)
			{
				_bufferIndex = 0;
				_bufferCount = ReadInternal(_buffer, 0, _buffer.Length);
			}

			return _bufferCount > _bufferIndex;
		}

		/// <summary>
		/// Ensures the read-ahead buffer contains data asynchronously, waiting at most the specified time in milliseconds (-1 means infinite).
		/// </summary>
		public async Task<bool> FillBufferAsync(int timeout)
		{
			// Buffered bytes are served before touching the socket.
			if (_bufferIndex < _bufferCount)
				return true;

			if (_eof)
				return false;

			if (await ReceiveToBufferAsync(timeout).ConfigureAwait(false))
				return _bufferCount > _bufferIndex;

			return false;
		}

		/// <summary>
		/// Determines asynchronously whether there is data available to read within the specified time in milliseconds.
		/// </summary>
		public Task<bool> ControlWaitAsync(int timeout)
		{
			// At end of stream this reports true so the caller goes on to read and sees the end.
			if (_eof || _bufferIndex < _bufferCount)
				return TaskHelper.TrueTask;

			return ReceiveToBufferAsync(timeout);
		}

		private async Task<bool> ReceiveToBufferAsync(int timeout)
		{
			if (_bufferIndex < _bufferCount)
				throw new InvalidOperationException("Buffered data pending.");

			// Reset first so that an early false return leaves the buffer empty rather than
			// holding stale counts.
			_bufferIndex = 0;
			_bufferCount = 0;

			// With a zero timeout and no pending read, only poll the socket rather than start a
			// receive that might not finish.
			if (timeout == 0 && _readTask == null && !_socket.ControlWait(0))
				return false;

			// A pending receive is kept across calls, so a wait that times out does not lose data;
			// a later call collects the result of the same read.
			if (_readTask == null)
				_readTask = ReadInternalAsync((Memory<byte>)_buffer);

			if (!_readTask.IsCompleted)
			{
				if (timeout == 0)
					return false;

				if (timeout != -1)
				{
					Task delay = TaskHelper.Delay(timeout);
					Task completed = await TaskHelper.WhenAny(_readTask, delay).ConfigureAwait(false);
					// On timeout the read stays pending in _readTask and the buffer stays empty.
					if (completed == delay)
						return false;
				}
			}

			try
			{
				_bufferCount = await _readTask.ConfigureAwait(false);
				return true;
			}
			finally
			{
				// Cleared even when the read throws, so the next call can start a new receive.
				_readTask = null;
			}
		}

		/// <summary>
		/// Reads the next character from the input stream and advances the character position by one character.
		/// </summary>
		public override int Read()
		{
			if (!FillBuffer(true))
				return EndOfStreamConstant;

			int result = _buffer[_bufferIndex];
			_bufferIndex++;

			return result;
		}

		/// <summary>
		/// Reads a line of characters from the input stream and returns the data as a string.
		/// </summary>
		public new async Task<string> ReadLineAsync()
		{
			if (_line == null)
				_line = new StringBuilder();
			else
				_line.Length = 0;

			while (true)
			{
				// At end of data a partial line is still returned; null only when nothing was
				// read.
				if (_bufferIndex >= _bufferCount && !await FillBufferAsync().ConfigureAwait(false))
					return _line.Length > 0 ? _line.ToString() : null;

				byte asc = _buffer[_bufferIndex++];
				if (asc == '\r' || asc == '\n')
				{
					// A CR ends the line, and a directly following LF is consumed too; any other
					// byte is left in the buffer for the next read.
					if (asc == '\r')
					{
						// read next char from stream
						if (!await FillBufferAsync().ConfigureAwait(false))
							return _line.Length > 0 ? _line.ToString() : null;

						// check for '\n'
						byte asc2 = _buffer[_bufferIndex];
						if (asc2 == '\n')
							_bufferIndex++;
					}

					return _line.ToString();
				}

				// append string
				_line.Append((char)asc);
			}
		}

		/// <summary>
		/// Reads the next character from the input stream without changing the state of the reader or the character source.
		/// Returns the next available character without actually reading it from the input stream.
		/// </summary>
		public override int Peek()
		{
			if (!FillBuffer(true))
				return EndOfStreamConstant;

			return _buffer[_bufferIndex];
		}

		/// <summary>
		/// Determines whether there is at least one byte of data available to read within a time period.
		/// </summary>
		public bool ControlWait(int microseconds)
		{
			if (_eof)
				return true;
			if (_bufferIndex < _bufferCount)
				return true;

			_dispatcher.DispatchEvents();
			return _socket.ControlWait(microseconds);
		}

		/// <summary>
		/// Reads bytes from the underlying stream.
		/// </summary>
		public int Read(byte[] buffer, int index, int count)
		{
			int bytesRead = 0;

			if (_bufferIndex < _bufferCount)
			{
				// Buffered bytes first; with 10 buffered and count 4, 4 are copied and 6 stay
				// buffered.
				int bytes = Math.Min(_bufferCount - _bufferIndex, count);
				Array.Copy(_buffer, _bufferIndex, buffer, index, bytes);
				bytesRead += bytes;
				index += bytes;
				_bufferIndex += bytes;
				count -= bytes;
			}

			// Keeps receiving until count is met or the peer closes; this can block.
			while (count > 0)
			{
				int r = ReadInternal(buffer, index, count);
				if (r == 0)
					break;

				bytesRead += r;
				index += r;
				count -= r;
			}

			return bytesRead;
		}

		/// <summary>
		/// Reads bytes from the underlying stream.
		/// </summary>
		public async Task<int> ReadAsync(Memory<byte> buffer)
		{
			int bytesRead = 0;

			// A receive started by an earlier async wait must finish first; its bytes come before
			// anything read now.
			if (_readTask != null)
				await FillBufferAsync(true).ConfigureAwait(false);

			if (_bufferIndex < _bufferCount && !buffer.IsEmpty)
			{
				int bytes = Math.Min(_bufferCount - _bufferIndex, buffer.Length);
				Memory<byte> asyncReadBufferFromBufferToCopy = _buffer.AsMemory(_bufferIndex, bytes);
				asyncReadBufferFromBufferToCopy.CopyTo(buffer);
				bytesRead += bytes;
				buffer = buffer.Slice(bytes);
				_bufferIndex += bytes;
			}

			while (!buffer.IsEmpty)
			{
				int bytesReceived = await ReadInternalAsync(buffer).ConfigureAwait(false);
				if (bytesReceived == 0)
					break;

				buffer = buffer.Slice(bytesReceived);
				bytesRead += bytesReceived;
			}

			return bytesRead;
		}

		/// <summary>
		/// Gets a value indicating whether the end of the stream has been reached or the reader has been closed.
		/// </summary>
		public bool EndOfStream => _eof;

		/// <summary>
		/// Closes the current <c>SocketStreamReader</c> object and the underlying stream.
		/// </summary>
		public override void Close()
		{
			base.Close();
			CloseConnection();
		}

		/// <summary>
		/// Closes the current <c>SocketStreamReader</c> object and the underlying stream asynchronously.
		/// </summary>
		public async Task CloseAsync()
		{
			// Only the TextReader part is closed here; the connection is closed asynchronously
			// below.
			CloseInternal();
			await CloseConnectionAsync().ConfigureAwait(false);
		}

		private void CloseConnection()
		{
			_eof = true;
			// In read mode the socket stays open.
			if (!_readMode)
				_socket.Close();
		}

		private Task CloseConnectionAsync()
		{
			_eof = true;
			if (!_readMode)
				return AsyncHelper.AsTask(((IAsyncCloseable)_parent).CloseAsync());

			return TaskHelper.CompletedTask;
		}

		private Task<bool> FillBufferAsync()
		{
			if (_bufferIndex < _bufferCount)
				return TaskHelper.TrueTask;

			return FillBufferAsync(true);
		}

		private void CloseInternal()
		{
			base.Close();
		}
	} // Rebex.Net.Servers.Http.SocketStreamReader
} // Rebex.Net.Servers.Http
