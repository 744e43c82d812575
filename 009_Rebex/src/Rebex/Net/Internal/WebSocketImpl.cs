/*
 * Implements a WebSocket client connection on top of a frame reader and a frame writer that share
 * one connection object. It sends text and binary messages, which may be fragmented and may be
 * compressed with a deflater. It receives frames, inflates compressed ones and checks text
 * payloads as UTF-8. Ping and pong frames that arrive during a receive are handled inline, and a
 * close frame ends the receive side. Two guards share the state: m_lock protects the flags, and a
 * one-slot semaphore makes sure only one frame write runs at a time. A single receive or poll may
 * be in progress at once, and CloseAsync marks the send side closed before any other send can
 * start.
 */
using System;
using Rebex;
using Rebex.Net;
using System.Threading.Tasks;
using AsyncTask = System.Threading.Tasks.Task;
using OpcodeType = xaaom.FrameOpcode;
using WebSocketFrameHeader = Rebex.Net.WebSocketFrame;
using WebSocketFrameReader = Rebex.Net.WebSocketReceivedPackage;
using WebSocketFrameWriter = Rebex.Net.WebSocketOutgoingPackage;
using TaskCanceler = System.Threading.CancellationTokenSource;
using AsyncSemaphore = System.Threading.SemaphoreSlim;
using Utf8Validator = Rebex.Net.Utf8SecureDecoder;
using ProtocolException = Rebex.Net.WebSocketCloseException;
using Logger = Rebex.Net.HttpMessageLogger;
using WebSocketConnection = Rebex.Net.WebSocketClientChannel;
using AdNetWebSocketConnection = Rebex.Net.WebSocketClientChannel;
using LibraryHelpers = Rebex.Net.WebSocket;
using FlushMode = Rebex.Common.Internal.FlushMode;

namespace Rebex.Net.Internal
{
	internal class WebSocketImpl
	{
		private readonly object m_lock;

		private readonly AdNetWebSocketConnection m_api;

		private readonly string m_protocol;

		private readonly WebSocketClientOptions m_options;

		private readonly Uri m_uri;

		private readonly Logger m_logger;

		private readonly Inflater m_decompressor;

		private readonly Deflater m_compressor;

		private readonly bool m_no_context_takeover;

		private bool m_closed;

		private readonly WebSocketFrameReader m_reader;

		private bool m_mid_receive;

		private bool m_mid_polling;

		private readonly Utf8Validator m_utf8_validator;

		private WebSocketMessageType m_message_type;

		private long m_frame_remaining;

		private bool m_expect_continuation;

		private bool m_received_close;

		private bool m_message_compressed;

		private bool m_tail_required;

		private byte[] m_decompression_buffer;

		private byte[] m_compression_buffer;

		private readonly TaskCompletionSource<object> m_close_signal;

		private WebSocketReceiveResult m_close_result;

		private Task<WebSocketReceiveResult> m_polling;

		private readonly WebSocketFrameWriter m_writer;

		private readonly TaskCanceler m_task_canceler;

		private readonly AsyncSemaphore m_send_sync;

		private WebSocketMessageType m_send_type;

		private WebSocketMessageFlags m_send_flags;

		private bool m_mid_send;

		private bool m_send_compress;

		private bool m_closing;

		private uint m_ping_last_tick;

		/// <summary>
		/// Four bytes that are stripped from the end of a message's final compressed output when
		/// sending, and appended after a received final compressed frame before it is inflated.
		/// </summary>
		private static readonly byte[] DeflateTail = new byte[] { 0, 0, 255, 255 };

		/// <summary>
		/// A new frame header must be read once the current frame's payload is used up and, for
		/// compressed messages, the inflater has no output still waiting to be drained.
		/// </summary>
		private bool HeaderRequired
		{
			get
			{
				return m_frame_remaining == 0L && (!m_message_compressed || m_decompressor.State == CodecState.NeedInput);
			}
		}

		/// <summary>
		/// Fragments sent with SendMessageAsync continue one message, so every fragment after the
		/// first must use the type the first fragment set.
		/// </summary>
		internal void CheckMessageType(WebSocketMessageType messageType)
		{
			if (m_mid_send && m_send_type != messageType)
			{
				throw new ArgumentException("Message type must not change before end-of-message.", "messageType");
			}
		}

		internal void CheckMessageFlags(WebSocketMessageFlags messageFlags)
		{
			if (m_mid_send && m_send_flags != LibraryHelpers.GetCompressionFlags(messageFlags))
			{
				throw new ArgumentException("Compression flag must not change before end-of-message.", "flags");
			}
		}

		public WebSocketImpl(WebSocketConnection connection, string protocol, WebSocketClientOptions options, WebSocketDeflateOptions deflate, Uri uri, Logger logger)
		{
			m_lock = new object();
			m_api = connection;
			m_protocol = protocol;
			m_options = options;
			m_uri = uri;
			m_logger = logger;
			m_utf8_validator = Utf8Validator.Create();
			m_reader = new WebSocketFrameReader(connection, logger, deflate != null);
			m_close_signal = new TaskCompletionSource<object>();
			m_task_canceler = new TaskCanceler();
			m_writer = new WebSocketFrameWriter(connection, options, logger, new NetworkStateFlag());
			m_send_sync = new AsyncSemaphore(1, 1);
			m_ping_last_tick = (uint)Environment.TickCount;
			m_closed = false;
			if (deflate != null)
			{
				// With no dangerous options the level is 4, and it is then capped by the window
				// bits and by 9, so window bits 8 with level 9 gives 8.
				int defaultCompressionLevel = (options.DangerousDeflateOptions != null) ? options.DangerousDeflateOptions.CompressionLevel : 4;
				m_decompressor = new Inflater(options.LogCompressionDetails ? logger : null);
				Deflater deflater = new Deflater(options.LogCompressionDetails ? logger : null);
				deflater.WindowBits = deflate.ClientMaxWindowBits;
				deflater.CompressionLevel = Math.Min(9, Math.Min(deflate.ClientMaxWindowBits, defaultCompressionLevel));
				m_compressor = deflater;
				// When context takeover is off, SendMessageCompressedAsync resets the compressor
				// after each complete message.
				m_no_context_takeover = !deflate.ClientContextTakeover;
			}
		}

		public string Protocol => m_protocol;

		public Uri Uri => m_uri;

		/// <summary>
		/// Subtracting in int and casting to uint gives the elapsed milliseconds even after
		/// Environment.TickCount wraps. The value is the time since the last successful send
		/// through PerformActionAsync.
		/// </summary>
		public long PingAge => (uint)(Environment.TickCount - (int)m_ping_last_tick);

		public void Close()
		{
			// m_closed is set before cancelling so that a receive which then hits a protocol error
			// throws ConnectionCanceledException instead of trying to send a close frame.
			m_closed = true;
			m_task_canceler.Cancel();
			((IDisposable)m_api).Dispose();
		}

		/// <summary>
		/// Runs one frame write while holding m_send_sync. The closing check is repeated after the
		/// wait because CloseAsync may set m_closing while this call is queued. With
		/// allowAfterClose, as used for ping and pong, the write is silently skipped instead of
		/// throwing.
		/// </summary>
		private async AsyncTask PerformActionAsync(bool allowAfterClose, Func<AsyncTask> action)
		{
			lock (m_lock)
			{
				if (m_closing)
				{
					if (!allowAfterClose)
					{
						throw ClosedException();
					}
					return;
				}
			}
			await m_send_sync.WaitAsync().ConfigureAwait(false);
			try
			{
				lock (m_lock)
				{
					if (m_closing)
					{
						if (!allowAfterClose)
						{
							throw ClosedException();
						}
						return;
					}
				}
				await action().ConfigureAwait(false);
				m_ping_last_tick = (uint)Environment.TickCount;
			}
			finally
			{
				m_send_sync.Release();
			}
		}

		private Exception ClosedException()
		{
			// The text tells whether a close frame has also been received or only this side has
			// stopped sending.
			return new InvalidOperationException(m_received_close ? "The WebSocket has been closed." : "The WebSocket has been closed for sending.");
		}

		public AsyncTask SendPingAsync()
		{
			return PerformActionAsync(true, SendPingFrame);
		}

		private AsyncTask SendPongAsync(byte[] data)
		{
			// The ping payload is cloned, so the pong echoes the same bytes even if the caller's
			// array changes later.
			return PerformActionAsync(true, () => m_writer.WriteContentAsync(OpcodeType.Pong, (ArraySlice<byte>)new ArraySegment<byte>(ArrayHelpers.Clone(data)), true, false));
		}

		/// <summary>
		/// CloseAsync does not use PerformActionAsync, which refuses to run once m_closing is set.
		/// A second call returns at once, and later sends fail with ClosedException.
		/// </summary>
		public async AsyncTask CloseAsync(ushort status, string reason)
		{
			ArraySlice<byte> payload = LibraryHelpers.CreateCloseMessagePayload(status, reason);
			lock (m_lock)
			{
				if (m_closing)
				{
					return;
				}
				m_closing = true;
			}
			await m_send_sync.WaitAsync().ConfigureAwait(false);
			try
			{
				await m_writer.WriteContentAsync(OpcodeType.Close, payload, true, false).ConfigureAwait(false);
			}
			finally
			{
				m_send_sync.Release();
			}
		}

		public AsyncTask SendMessageAsync(ArraySegment<byte> data, WebSocketMessageType messageType, WebSocketMessageFlags flags)
		{
			OpcodeType opcode;
			switch (messageType)
			{
			case WebSocketMessageType.Text:
				opcode = OpcodeType.Text;
				break;
			case WebSocketMessageType.Binary:
				opcode = OpcodeType.Binary;
				break;
			default:
				throw ExceptionUtils.CreateArgumentOutOfRangeException("messageType", messageType, "Unsupported message type.");
			}
			// The fragment state is decided under the lock at call time, before the write is
			// queued. A later call therefore becomes a continuation even if this write has not
			// finished.
			bool final = LibraryHelpers.IsEof(flags);
			bool compress = false;
			bool compressed;
			lock (m_lock)
			{
				if (m_closing)
				{
					throw ClosedException();
				}
				if (m_mid_send)
				{
					CheckMessageType(messageType);
					CheckMessageFlags(flags);
					opcode = OpcodeType.Continuation;
				}
				else
				{
					m_send_type = messageType;
					m_send_flags = LibraryHelpers.GetCompressionFlags(flags);
					// Compression is chosen once per message from the first fragment's flags. Only
					// the first fragment passes compress as true, so later fragments send false in
					// that argument.
					m_send_compress = m_compressor != null && LibraryHelpers.CanBeCompressed(flags);
					compress = m_send_compress;
				}
				m_mid_send = !final;
				compressed = m_send_compress;
			}
			return PerformActionAsync(false, delegate
			{
				if (!compressed)
				{
					return m_writer.WriteContentAsync(opcode, (ArraySlice<byte>)data, final, false);
				}
				return SendMessageCompressedAsync(opcode, (ArraySlice<byte>)data, final, compress);
			});
		}

		/// <summary>
		/// Feeds one fragment to the deflater. A final fragment gets a sync flush and the others
		/// get a partial flush. The output is written as one or more frames, and the compress
		/// argument is true only for the first of them.
		/// </summary>
		public async AsyncTask SendMessageCompressedAsync(OpcodeType opcode, ArraySlice<byte> data, bool tail, bool compress)
		{
			if (m_options.LogPayloadData && LogHelper.IsEnabled(m_logger, LogLevel.Debug))
			{
				LogHelper.LogData(m_logger, LogLevel.Debug, "WebSocket", "Sending compressed payload:", data);
			}
			if (m_compression_buffer == null)
			{
				// ReadOutput takes at most Length-1 bytes, which leaves room to append one zero
				// byte at index count.
				m_compression_buffer = new byte[32754];
			}
			m_compressor.SetInput(data.Array, data.Offset, data.Count, tail ? FlushMode.Sync : FlushMode.Partial);
			while (m_compressor.State == CodecState.HasOutput)
			{
				int count = m_compressor.ReadOutput(m_compression_buffer, 0, m_compression_buffer.Length - 1);
				// tailClose marks the last chunk of a message's final output, and only that chunk
				// is written as the final frame.
				bool tailClose = tail && m_compressor.State != CodecState.HasOutput;
				if (count == 0)
				{
					if (!tailClose)
					{
						continue;
					}
					// If the final chunk is empty, a single zero byte is sent so the final frame
					// still carries a payload.
					m_compression_buffer[count++] = 0;
				}
				else if (tailClose)
				{
					// For example, 10 output bytes that end in DeflateTail are sent as 6 bytes. An
					// output of exactly those 4 bytes fails the count > 4 test and gets a zero
					// byte appended instead.
					if (count > 4 && ArrayHelpers.AreEqual(m_compression_buffer, count - 4, DeflateTail, 0, 4))
					{
						count -= 4;
					}
					else
					{
						m_compression_buffer[count++] = 0;
					}
				}
				await m_writer.WriteContentAsync(opcode, SliceHelpers.Create(m_compression_buffer, 0, count), tailClose, compress).ConfigureAwait(false);
				compress = false;
			}
			if (m_no_context_takeover && tail)
			{
				m_compressor.Reset();
			}
		}

		public WebSocketReceiveResult CloseResult => m_close_result;

		/// <summary>
		/// A result started by StartPollingReceive is returned first, and the buffer passed to this
		/// call is then not used. That result carries 0 bytes, because polling reads into an empty
		/// buffer.
		/// </summary>
		public Task<WebSocketReceiveResult> ReceiveAsync(ArraySegment<byte> buffer)
		{
			Task<WebSocketReceiveResult> polling;
			lock (m_lock)
			{
				if (m_mid_polling)
				{
					throw new InvalidOperationException("Already polling.");
				}
				polling = m_polling;
				if (polling != null)
				{
					m_polling = null;
					return polling;
				}
				if (m_mid_receive)
				{
					throw new InvalidOperationException("Already receiving.");
				}
				if (m_received_close)
				{
					throw new InvalidOperationException(m_closing ? "The WebSocket has been closed." : "The WebSocket has been closed by the remote host.");
				}
				m_mid_receive = true;
			}
			return ReceiveAndCompleteAsync(buffer);
		}

		/// <summary>
		/// Waits up to poll milliseconds for the next frame to arrive and reports whether it did.
		/// The receive reads into an empty buffer, so it stops after the header. The task is kept
		/// in m_polling, to be reused by later polls and handed back by the next ReceiveAsync. Once
		/// a close frame has been received, this returns true without reading.
		/// </summary>
		public bool StartPollingReceive(int poll)
		{
			Task<WebSocketReceiveResult> polling;
			lock (m_lock)
			{
				if (m_mid_polling)
				{
					throw new InvalidOperationException("Already polling.");
				}
				polling = m_polling;
				if (polling == null)
				{
					if (m_mid_receive)
					{
						throw new InvalidOperationException("Already receiving.");
					}
					if (m_received_close)
					{
						return true;
					}
					m_mid_receive = true;
				}
				m_mid_polling = true;
			}
			try
			{
				if (polling == null)
				{
					polling = ReceiveAndCompleteAsync(new ArraySegment<byte>(new byte[0]));
					lock (m_lock)
					{
						m_polling = polling;
					}
				}
				return ((AsyncTask)polling).Wait(poll);
			}
			finally
			{
				lock (m_lock)
				{
					m_mid_polling = false;
				}
			}
		}

		/// <summary>
		/// Returns one chunk of the current message. It reads a new header only when HeaderRequired
		/// is true, so calls with small buffers continue the same frame. On a protocol error it
		/// tries to send a close frame with that error's status, then rethrows the error.
		/// </summary>
		private async Task<WebSocketReceiveResult> ReceiveAndCompleteAsync(ArraySegment<byte> buffer)
		{
			try
			{
				ProtocolException error;
				try
				{
					if (HeaderRequired)
					{
						WebSocketFrameHeader head = await ReadHeaderAsync().ConfigureAwait(false);
						if (head.Opcode == OpcodeType.Close)
						{
							lock (m_lock)
							{
								m_received_close = true;
								// m_close_signal is completed inside the lock together with
								// m_received_close.
								m_close_signal.SetResult(null);
							}
							return await CloseReceivedAsync(head).ConfigureAwait(false);
						}
						m_frame_remaining = head.PayloadLength;
						m_expect_continuation = !head.IsFinal;
						// The deflate tail is appended only after the payload of a final frame has
						// been fully read.
						m_tail_required = head.IsFinal;
						if (head.Opcode != OpcodeType.Continuation)
						{
							m_message_compressed = head.IsCompressed;
						}
					}
					int read = 0;
					if (!m_message_compressed)
					{
						// The read is capped at the frame's remaining bytes, so an empty buffer or
						// a finished frame returns 0 without touching the connection.
						int count = (int)Math.Min((long)buffer.Count, m_frame_remaining);
						if (count > 0)
						{
							read = await m_reader.ReadContentAsync(new ArraySlice<byte>(buffer.Array, buffer.Offset, count)).ConfigureAwait(false);
							m_frame_remaining -= read;
						}
					}
					else
					{
						// Inflated output left over when the previous buffer filled up is drained
						// before more compressed input is read.
						if (m_decompressor.State == CodecState.HasOutput)
						{
							read = DecompressFromBuffer(buffer.Array, buffer.Offset, buffer.Count);
						}
						// Input is read up to 32768 bytes at a time. The loop ends when the frame
						// is used up or when the inflater stops asking for input because the
						// caller's buffer is full.
						while (m_decompressor.State == CodecState.NeedInput)
						{
							if (m_decompression_buffer == null)
							{
								m_decompression_buffer = new byte[32768 + DeflateTail.Length];
							}
							int source_pos = 0;
							int count = (int)Math.Min(32768L, m_frame_remaining);
							if (count > 0)
							{
								source_pos = await m_reader.ReadContentAsync(new ArraySlice<byte>(m_decompression_buffer, 0, count)).ConfigureAwait(false);
								m_frame_remaining -= source_pos;
							}
							if (m_frame_remaining == 0L && m_tail_required)
							{
								Array.Copy(DeflateTail, 0, m_decompression_buffer, source_pos, DeflateTail.Length);
								source_pos += DeflateTail.Length;
								m_tail_required = false;
							}
							if (source_pos > 0)
							{
								m_decompressor.SetInput(m_decompression_buffer, 0, source_pos, FlushMode.None);
								read += DecompressFromBuffer(buffer.Array, buffer.Offset + read, buffer.Count - read);
							}
							if (m_frame_remaining == 0L)
							{
								break;
							}
						}
					}
					// The message ends only once the last frame is fully consumed and drained and
					// no continuation frame was announced.
					bool endOfMessage = HeaderRequired && !m_expect_continuation;
					CheckUtf8Data(buffer, read, endOfMessage);
					return new WebSocketReceiveResult(read, m_message_type, endOfMessage);
				}
				catch (ProtocolException ex)
				{
					error = ex;
				}
				if (m_closed)
				{
					throw new ConnectionCanceledException("WebSocket operation has been canceled.");
				}
				try
				{
					await CloseAsync((ushort)error.Status, error.Message).ConfigureAwait(false);
				}
				catch (Exception exception)
				{
					LogHelper.WriteException(m_logger, LogLevel.Debug, "WebSocket", "Error occurred when gracefully closing connection after another error occurred: ", exception);
				}
				// The original error is rethrown with its stack trace kept. A failure while
				// sending the close frame is only logged, so it does not replace that error.
				StackTraceHelper.Preserve(error);
				throw error;
			}
			finally
			{
				lock (m_lock)
				{
					m_mid_receive = false;
				}
			}
		}

		/// <summary>
		/// Copies inflated bytes into the caller's range until the range is full or no output is
		/// left. Once the inflater reports the stream finished, any unused input bytes left after
		/// it raise WebSocketException.
		/// </summary>
		private int DecompressFromBuffer(byte[] data, int offset, int count)
		{
			int ret = 0;
			while (count > 0 && m_decompressor.State == CodecState.HasOutput)
			{
				int decompressed = m_decompressor.ReadOutput(data, offset, count);
				offset += decompressed;
				count -= decompressed;
				ret += decompressed;
			}
			if (m_decompressor.State == CodecState.Finished)
			{
				int remaining_checked = m_decompressor.GetRemainingInput();
				if (remaining_checked != 0)
				{
					throw new WebSocketException(WebSocketError.Faulted, "Unexpected data appeared after end of compressed data.");
				}
			}
			return ret;
		}

		/// <summary>
		/// Ping and pong frames are consumed here and the loop reads on, so only data, continuation
		/// and close frames reach the caller. Text or binary frames during a fragmented message,
		/// and continuations outside one, are rejected.
		/// </summary>
		private async Task<WebSocketFrameHeader> ReadHeaderAsync()
		{
			while (true)
			{
				WebSocketFrameHeader head = await m_reader.ReadFrameAsync().ConfigureAwait(false);
				switch (head.Opcode)
				{
				case OpcodeType.Text:
					if (m_expect_continuation)
					{
						throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Received text data while continuation expected.");
					}
					m_message_type = WebSocketMessageType.Text;
					return head;
				case OpcodeType.Binary:
					if (m_expect_continuation)
					{
						throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Received binary data while continuation expected.");
					}
					m_message_type = WebSocketMessageType.Binary;
					return head;
				case OpcodeType.Continuation:
					if (!m_expect_continuation)
					{
						throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Received unexpected continuation.");
					}
					return head;
				case OpcodeType.Close:
					return head;
				case OpcodeType.Ping:
					await PingReceivedAsync(head).ConfigureAwait(false);
					break;
				case OpcodeType.Pong:
					await PongReceivedAsync(head).ConfigureAwait(false);
					break;
				default:
					throw new ProtocolException(WebSocketCloseStatus.InvalidMessageType, "Unknown or unexpected message type.");
				}
			}
		}

		private void CheckUtf8Data(ArraySegment<byte> data, int count, bool tail)
		{
			if (m_message_type == WebSocketMessageType.Text)
			{
				CheckUtf8Data(new ArraySlice<byte>(data.Array, data.Offset, count), tail);
			}
		}

		/// <summary>
		/// The validator keeps state across calls, so a multibyte character split between chunks
		/// passes. CheckCompleted is called only at the end of the message.
		/// </summary>
		private void CheckUtf8Data(ArraySlice<byte> data, bool tail)
		{
			bool utf8_valid = true;
			if (data.Count > 0)
			{
				utf8_valid = m_utf8_validator.Decode(data);
			}
			if (utf8_valid && tail)
			{
				utf8_valid = m_utf8_validator.CheckCompleted();
			}
			if (!utf8_valid)
			{
				throw new ProtocolException(WebSocketCloseStatus.InvalidPayloadData, "Received invalid UTF-8 data.");
			}
		}

		/// <summary>
		/// A one-byte payload is rejected. Otherwise the status is read from the first two bytes,
		/// high byte first, so bytes 3 and 232 give 1000. The validator is reset before the reason
		/// is checked so that state left over from a text message does not affect it. An invalid
		/// status is replaced by 1002, and an empty payload gives 1005.
		/// </summary>
		private async Task<WebSocketReceiveResult> CloseReceivedAsync(WebSocketFrameHeader head)
		{
			m_message_type = WebSocketMessageType.Close;
			int length = head.PayloadLength;
			string reason = null;
			int status;
			if (length > 0)
			{
				if (length == 1)
				{
					throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Received invalid close frame.");
				}
				byte[] payload = await m_reader.ReadPayloadAsync(length).ConfigureAwait(false);
				status = payload[0] * 256 + payload[1];
				if (payload.Length > 2)
				{
					m_utf8_validator.Reset();
					CheckUtf8Data(SliceHelpers.Skip(payload, 2), true);
					reason = EncodingTools.UTF8.GetString(payload, 2, payload.Length - 2);
				}
				if (!LibraryHelpers.IsValidReceivedCloseStatus(status))
				{
					status = 1002;
				}
			}
			else
			{
				status = 1005;
			}
			m_close_result = new WebSocketReceiveResult(0, WebSocketMessageType.Close, true, (WebSocketCloseStatus)status, reason);
			return m_close_result;
		}

		private async AsyncTask PingReceivedAsync(WebSocketFrameHeader head)
		{
			byte[] payload = await m_reader.ReadPayloadAsync(head.PayloadLength).ConfigureAwait(false);
			await SendPongAsync(payload).ConfigureAwait(false);
		}

		private async AsyncTask PongReceivedAsync(WebSocketFrameHeader head)
		{
			// The pong payload is read only to skip past it in the stream.
			await m_reader.ReadPayloadAsync(head.PayloadLength).ConfigureAwait(false);
		}

		private AsyncTask SendPingFrame()
		{
			return m_writer.WriteContentAsync(OpcodeType.Ping, (ArraySlice<byte>)new ArraySegment<byte>(new byte[0]), true, false);
		}
	}
}
