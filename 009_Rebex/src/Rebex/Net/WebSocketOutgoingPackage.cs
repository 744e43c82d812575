/*
 * Sends one WebSocket frame through the channel using a single 32 KiB staging buffer. The header
 * is built at the start of the buffer, and the caller's data is masked into it chunk by chunk and
 * written out. When the channel accepts only part of a write, the unsent tail is moved to the
 * front and topped up with more data before the next write. Every frame is masked with a fresh
 * random key. The staging buffer and the key position belong to the instance, so one call must
 * finish before another begins.
 */
using System;
using System.Threading.Tasks;
using Rebex;
using SWebSocketOpcode = xaaom.FrameOpcode;

namespace Rebex.Net
{
	/// <summary>
	/// Represents a generic WebSocket package used in outgoing traffic.
	/// </summary>
	internal class WebSocketOutgoingPackage: WebSocketPackage
	{
		private readonly WebSocketClientChannel m_WebSocketChannel;
		private readonly WebSocketClientOptions m_Options;
		private readonly HttpMessageLogger m_MessageLogger;
		private readonly NetworkStateFlag m_NetworkState;
		private readonly byte[] m_Payload;

		/// <summary>
		/// Initializes fields of the current instance.
		/// </summary>
		/// <param name="webSocketChannel">The communication channel to use.</param>
		/// <param name="options">The WebSocket options.</param>
		/// <param name="messageLogger">The message logger.</param>
		/// <param name="networkState">The network activity flag.</param>
		public WebSocketOutgoingPackage(WebSocketClientChannel webSocketChannel, WebSocketClientOptions options, HttpMessageLogger messageLogger, NetworkStateFlag networkState): base(true)
		{
			m_WebSocketChannel = webSocketChannel;
			m_Options = options;
			m_MessageLogger = messageLogger;
			m_NetworkState = networkState;
			// 32768 bytes always holds the largest 14-byte header and leaves at least 32754 bytes
			// for payload in the first write.
			m_Payload = new byte[32768];
		}


		/// <summary>
		/// Sends data in superset of raw network channel write operation.
		/// </summary>
		/// <param name="opcode">The opcode of the frame to be sent.</param>
		/// <param name="buffer">The data to be sent.</param>
		/// <param name="isFinal">Specifies whether the buffer contains the final message fragment.</param>
		/// <param name="isCompressed">Specifies whether the message is compressed.</param>
		/// <returns>An asynchronous <see cref="Task"/>.</returns>
		public async Task WriteContentAsync(SWebSocketOpcode opcode, ArraySlice<byte> buffer, bool isFinal, bool isCompressed = false)
		{
			var logLevel = m_MessageLogger.Level;

			// generate mask
			uint maskingKeyNumber = GenerateMaskingKey();

			// A masking key is always supplied here, so the header always carries the mask bit and
			// four key bytes.
			var frame = new WebSocketFrame(opcode, isFinal, isCompressed, buffer.Count, maskingKeyNumber);

			if (logLevel <= LogLevel.Debug)
			{
				var dbg = frame.ToString("Sending");
				m_MessageLogger.Write(LogLevel.Debug, "WebSocket", dbg);

				if (m_Options.UseMasking && logLevel <= LogLevel.Verbose)
				{
					HttpMessageLoggerExtensions.WriteMarshaled(m_MessageLogger, LogLevel.Verbose, "WebSocket", "Sending masked payload:", buffer);
				}
			}

			frame.PrepareHeader(m_Payload);

			// fill the remaining part of the first package with payload
			var length = Math.Min(m_Payload.Length - frame.HeaderLength, buffer.Count);
			// Example: 40000 bytes get an 8-byte header, 32760 bytes go into the first write of
			// 32768, and the remaining 7240 follow in a second write. An empty buffer sends just
			// the header.
			MaskedCopyTo(buffer.Array, buffer.Offset, m_Payload, frame.HeaderLength, length);
			buffer = buffer.Slice(length);

			length += frame.HeaderLength;

			do
			{
				if (logLevel <= LogLevel.Debug)
				{
					HttpMessageLoggerExtensions.WriteFormat(m_MessageLogger, LogLevel.Debug, "WebSocket", "Sending {0} bytes.", length);

					if (logLevel <= LogLevel.Verbose)
						m_MessageLogger.Write(LogLevel.Verbose, "WebSocket", "Sending data:", m_Payload, 0, length);
				}

				m_NetworkState.SetNetworkActive();
				int written = await m_WebSocketChannel.WriteAsync(new ArraySegment<byte>(m_Payload, 0, length)).ConfigureAwait(false);
				if (length == written)
				{
					// all done
					if (buffer.Count == 0)
						break;

					// fill the buffer and do another write operation
					length = Math.Min(m_Payload.Length, buffer.Count);
					// Masking continues from the key position where the previous chunk stopped, so
					// chunk boundaries do not disturb the mask.
					MaskedCopyTo(buffer.Array, buffer.Offset, m_Payload, 0, length);
					buffer = buffer.Slice(length);
				}
				else
				{
					// Example: if only 30000 of 32768 bytes are written, the 2768 left are moved
					// to the front and up to 30000 new bytes are masked in after them.
					var restLength = length - written;
					// move the unsent data to the beginning of the buffer
					Array.Copy(m_Payload, written, m_Payload, 0, restLength);

					// fill the rest of the buffer and do another write operation
					var copied = Math.Min(m_Payload.Length - restLength, buffer.Count);
					MaskedCopyTo(buffer.Array, buffer.Offset, m_Payload, restLength, copied);
					buffer = buffer.Slice(copied);
					length = restLength + copied;

					if (logLevel <= LogLevel.Debug)
					{
						HttpMessageLoggerExtensions.WriteFormat(m_MessageLogger, LogLevel.Debug, "WebSocket", "Some data was not sent by the underlying channel ({0} bytes). It will be included in the next packet.", restLength);
					}
				}
			}
			while (true);
		}
	}
}
