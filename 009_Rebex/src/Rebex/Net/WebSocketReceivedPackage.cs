/*
 * Reads incoming WebSocket frames from a channel using a 32 KiB buffer that keeps bytes read
 * ahead. ReadFrameAsync reads until a whole header is present, parses it, and leaves in m_Buffer
 * any payload bytes that arrived with it. ReadContentAsync and ReadPayloadAsync hand those bytes
 * out before reading more from the channel. The caller must consume exactly PayloadLength bytes
 * before asking for the next frame; otherwise leftover payload would be parsed as a header.
 */
using System;
using System.Threading.Tasks;
using Rebex;
using ProtocolException = Rebex.Net.WebSocketCloseException;

namespace Rebex.Net
{
	/// <summary>
	/// Represents a generic WebSocket package used in incoming traffic parsing.
	/// </summary>
	internal class WebSocketReceivedPackage: WebSocketPackage
	{
		/// <summary>
		/// WebSocket close status 1006, used when the channel ends in the middle of a frame.
		/// </summary>
		private const WebSocketCloseStatus AbnormalClosure = (WebSocketCloseStatus)1006;

		private readonly IWebSocketChannel m_Channel;
		private readonly HttpMessageLogger m_MessageLogger;
		private readonly bool m_AllowCompression;

		/// <summary>
		/// Initializes fields of the current instance.
		/// </summary>
		/// <param name="channel">The communication channel to use.</param>
		/// <param name="messageLogger">The message logger.</param>
		/// <param name="allowCompression">Specifies whether compressed frames are accepted.</param>
		public WebSocketReceivedPackage(IWebSocketChannel channel, HttpMessageLogger messageLogger, bool allowCompression): base(false)
		{
			m_Channel = channel;
			m_MessageLogger = messageLogger;
			m_AllowCompression = allowCompression;
			// Starts empty: the array is allocated, but the slice covers no bytes.
			m_Buffer = new ArraySlice<byte>(new byte[32768], 0, 0);
		}

		/// <summary>
		/// Reads data in superset of raw network channel read operation.
		/// </summary>
		/// <param name="buffer">The buffer to be filled by incoming data.</param>
		/// <returns>The amount of produced data.</returns>
		public async Task<int> ReadContentAsync(ArraySlice<byte> buffer)
		{
			var logLevel = m_MessageLogger.Level;

			int result = 0;
			if (m_Buffer.Count > 0)
			{
				// read the remainder of the buffer first
				var read = Math.Min(buffer.Count, m_Buffer.Count);
				Array.Copy(m_Buffer.Array, m_Buffer.Offset, buffer.Array, buffer.Offset, read);
				buffer = buffer.Slice(read);
				m_Buffer = m_Buffer.Slice(read);
				result += read;
			}

			// The channel is read only if the buffered bytes did not fill the request, so a call
			// may return fewer bytes than asked for. Only the part read from the channel is
			// logged.
			if (buffer.Count > 0)
			{
				// read more data
				int read = await m_Channel.ReadAsync((ArraySegment<byte>)buffer).ConfigureAwait(false);
				result += read;

				if (logLevel <= LogLevel.Debug)
				{
					HttpMessageLoggerExtensions.WriteFormat(m_MessageLogger, LogLevel.Debug, "WebSocket", "Received {0} bytes.", read);

					if (logLevel <= LogLevel.Verbose)
						m_MessageLogger.Write(LogLevel.Verbose, "WebSocket", "Received data:", buffer.Array, buffer.Offset, read);
				}
			}

			return result;
		}

		/// <summary>
		/// Reads the whole payload of the specified length.
		/// </summary>
		/// <param name="length">The payload length.</param>
		/// <returns>The payload data.</returns>
		public async Task<byte[]> ReadPayloadAsync(int length)
		{
			var payload = new byte[length];
			var remaining = new ArraySlice<byte>(payload);
			while (remaining.Count > 0)
			{
				int read = await ReadContentAsync(remaining).ConfigureAwait(false);
				// A zero-byte read means the channel has ended, so a partial payload becomes an
				// abnormal closure rather than an endless loop.
				if (read == 0)
					throw new ProtocolException(AbnormalClosure, "Channel closed while receiving data.");

				remaining = remaining.Slice(read);
			}

			return payload;
		}

		/// <summary>
		/// Reads and parses the header of the next frame.
		/// </summary>
		/// <returns>The parsed frame.</returns>
		public async Task<WebSocketFrame> ReadFrameAsync()
		{
			var logLevel = m_MessageLogger.Level;

			// move the unprocessed data to the beginning of the buffer
			if (m_Buffer.Count > 0)
			{
				// Compacting puts the next frame's first byte at index 0, which ParseHeader and
				// AdjustLength expect. It also frees up to 32768 bytes, well above the 14-byte
				// maximum header.
				Array.Copy(m_Buffer.Array, m_Buffer.Offset, m_Buffer.Array, 0, m_Buffer.Count);
				m_Buffer = new ArraySlice<byte>(m_Buffer.Array, 0, m_Buffer.Count);
			}
			else
			{
				m_Buffer = new ArraySlice<byte>(m_Buffer.Array, 0, 0);
			}

			while (m_Buffer.Count < WebSocketFrame.HeaderPayloadOffset)
			{
				// After compaction the offset is 0, so new data is appended right after the bytes
				// already held.
				int offset = m_Buffer.Offset + m_Buffer.Count;
				// A read may bring in payload, or even later frames, beyond the header; those
				// bytes stay in m_Buffer.
				int read = await m_Channel.ReadAsync(new ArraySegment<byte>(m_Buffer.Array, offset, m_Buffer.Array.Length - offset)).ConfigureAwait(false);
				if (read == 0)
					throw new ProtocolException(AbnormalClosure, "Channel closed while receiving header.");

				if (logLevel <= LogLevel.Debug)
				{
					HttpMessageLoggerExtensions.WriteFormat(m_MessageLogger, LogLevel.Debug, "WebSocket", "Received {0} bytes.", read);

					if (logLevel <= LogLevel.Verbose)
						m_MessageLogger.Write(LogLevel.Verbose, "WebSocket", "Received data:", m_Buffer.Array, offset, read);
				}

				m_Buffer = new ArraySlice<byte>(m_Buffer.Array, 0, offset + read);
			}

			var frame = default(WebSocketFrame);
			frame.ParseHeader(m_Buffer.Array, m_AllowCompression);

			// This second loop reads the rest of the header once its length is known. Example:
			// starting empty, one read returns 100 bytes. A header with indicator 126 and no mask
			// needs 4 bytes, so no further reads happen.
			while (m_Buffer.Count < frame.HeaderLength)
			{
				int offset = m_Buffer.Offset + m_Buffer.Count;
				int read = await m_Channel.ReadAsync(new ArraySegment<byte>(m_Buffer.Array, offset, m_Buffer.Array.Length - offset)).ConfigureAwait(false);
				if (read == 0)
					throw new ProtocolException(AbnormalClosure, "Channel closed while receiving header.");

				if (logLevel <= LogLevel.Debug)
				{
					HttpMessageLoggerExtensions.WriteFormat(m_MessageLogger, LogLevel.Debug, "WebSocket", "Received {0} bytes.", read);

					if (logLevel <= LogLevel.Verbose)
						m_MessageLogger.Write(LogLevel.Verbose, "WebSocket", "Received data:", m_Buffer.Array, offset, read);
				}

				m_Buffer = new ArraySlice<byte>(m_Buffer.Array, 0, offset + read);
			}

			frame.AdjustLength(m_Buffer.Array);

			if (logLevel <= LogLevel.Debug)
			{
				var dbg = frame.ToString("Received");
				m_MessageLogger.Write(LogLevel.Debug, "WebSocket", dbg);
			}

			// Dropping the header leaves only read-ahead data. In the example above, 96 bytes
			// remain for ReadContentAsync.
			m_Buffer = m_Buffer.Slice(frame.HeaderLength);
			return frame;
		}

		/// <summary>
		/// Holds data received but not yet consumed.
		/// </summary>
		private ArraySlice<byte> m_Buffer;
	}
}
