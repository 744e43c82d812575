// Written from its callers (WebSocketReceivedPackage, WebSocketOutgoingPackage, WebSocketFrame): the pieces of the
// WebSocket frame line that no file holds: the buffer slice, the channel the frames travel over (a connection's
// stream, plain or TLS), the message logger over the component's ILogWriter, and the network activity flag.
using System;
using System.IO;
using System.Threading.Tasks;
using Rebex;

namespace Rebex.Net
{
	/// <summary>
	/// A part of an array: the array, the offset of the first item and the item count.
	/// </summary>
	internal struct ArraySlice<T>
	{
		private readonly T[] _array;
		private readonly int _offset;
		private readonly int _count;

		public ArraySlice(T[] array)
			: this(array, 0, array == null ? 0 : array.Length)
		{
		}

		public ArraySlice(T[] array, int offset, int count)
		{
			if (array == null)
				throw new ArgumentNullException("array");
			if (offset < 0 || count < 0 || offset > array.Length - count)
				throw new ArgumentOutOfRangeException("count");
			_array = array;
			_offset = offset;
			_count = count;
		}

		public T[] Array => _array;

		public int Offset => _offset;

		public int Count => _count;

		/// <summary>
		/// The rest of this slice after its first <paramref name="start"/> items.
		/// </summary>
		public ArraySlice<T> Slice(int start)
		{
			return new ArraySlice<T>(_array, _offset + start, _count - start);
		}

		public T this[int index] => _array[_offset + index];

		public static explicit operator ArraySegment<T>(ArraySlice<T> slice)
		{
			return new ArraySegment<T>(slice._array, slice._offset, slice._count);
		}

		public static implicit operator ArraySlice<T>(ArraySegment<T> segment)
		{
			return new ArraySlice<T>(segment.Array, segment.Offset, segment.Count);
		}
	}

	/// <summary>
	/// The side of a WebSocket connection that frames are read from.
	/// </summary>
	internal interface IWebSocketChannel
	{
		/// <summary>
		/// Reads at most buffer.Count bytes; 0 when the peer has closed the connection.
		/// </summary>
		Task<int> ReadAsync(ArraySegment<byte> buffer);
	}

	/// <summary>
	/// A WebSocket connection: its log, and the channel over its stream (a socket's stream, or a TLS stream for wss)
	/// once the handshake has handed it on.
	/// </summary>
	internal class WebSocketClientChannel : IWebSocketChannel, IDisposable
	{
		private static int _lastId;
		private Stream _stream;
		private readonly HttpMessageLogger _logger;

		public WebSocketClientChannel(ILogWriter logWriter)
		{
			_logger = new HttpMessageLogger(logWriter, System.Threading.Interlocked.Increment(ref _lastId));
		}

		public WebSocketClientChannel(Stream stream)
			: this((ILogWriter)null)
		{
			Attach(stream);
		}

		public HttpMessageLogger Logger => _logger;

		/// <summary>
		/// Hands the connection the stream its frames go over.
		/// </summary>
		public void Attach(Stream stream)
		{
			if (stream == null)
				throw new ArgumentNullException("stream");
			_stream = stream;
		}

		public void Log(LogLevel level, string area, string message)
		{
			_logger.Write(level, area, message);
		}

		public Task<int> ReadAsync(ArraySegment<byte> buffer)
		{
			return _stream.ReadAsync(buffer.Array, buffer.Offset, buffer.Count);
		}

		/// <summary>
		/// Writes the whole buffer and returns its length.
		/// </summary>
		public async Task<int> WriteAsync(ArraySegment<byte> buffer)
		{
			await _stream.WriteAsync(buffer.Array, buffer.Offset, buffer.Count).ConfigureAwait(false);
			await _stream.FlushAsync().ConfigureAwait(false);
			return buffer.Count;
		}

		public void Dispose()
		{
			Stream stream = _stream;
			if (stream != null)
				stream.Dispose();
		}
	}

	/// <summary>
	/// Writes a WebSocket connection's messages to the component's log writer; without one nothing is written.
	/// </summary>
	internal class HttpMessageLogger
	{
		private readonly ILogWriter _writer;
		private readonly int _objectId;

		public HttpMessageLogger(ILogWriter writer, int objectId)
		{
			_writer = writer;
			_objectId = objectId;
		}

		public LogLevel Level => _writer == null ? LogLevel.Off : _writer.Level;

		public void Write(LogLevel level, string area, string message)
		{
			if (_writer != null && level >= _writer.Level)
				_writer.Write(level, typeof(HttpMessageLogger), _objectId, area, message);
		}

		public void Write(LogLevel level, string area, string message, byte[] buffer, int offset, int length)
		{
			if (_writer != null && level >= _writer.Level)
				_writer.Write(level, typeof(HttpMessageLogger), _objectId, area, message, buffer, offset, length);
		}
	}

	internal static class HttpMessageLoggerExtensions
	{
		public static void WriteFormat(HttpMessageLogger logger, LogLevel level, string area, string format, params object[] args)
		{
			logger.Write(level, area, string.Format(format, args));
		}

		public static void WriteMarshaled(HttpMessageLogger logger, LogLevel level, string area, string message, ArraySlice<byte> data)
		{
			logger.Write(level, area, message, data.Array, data.Offset, data.Count);
		}
	}

	/// <summary>
	/// When the connection last sent data (Environment.TickCount).
	/// </summary>
	internal class NetworkStateFlag
	{
		private int _lastActive = Environment.TickCount;

		public int LastActive => _lastActive;

		public void SetNetworkActive()
		{
			_lastActive = Environment.TickCount;
		}
	}
}
