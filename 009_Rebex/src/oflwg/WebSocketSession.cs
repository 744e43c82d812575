/*
 * Runs one WebSocket connection over a stream, with frameWriter writing frames and frameReader
 * reading them. Sends are serialized through sendLock, and closeSent, checked under syncRoot,
 * stops data after a close frame has gone out. Receives go one at a time through
 * ReceiveFrameAsync, which carries partly read frames across calls in remainingPayload. Poll and
 * ReceiveAsync share one in-flight receive through pendingReceive, and the receiving and polling
 * flags reject overlapping calls. A protocol error found while receiving sends a close frame
 * before the error is rethrown.
 */
using System;
using Rebex;
using Rebex.Net;

namespace oflwg
{
	internal class WebSocketSession
	{
		/// <summary>
		/// Guards every flag below and pendingReceive; it is never held across an await.
		/// </summary>
		private readonly object syncRoot;

		private readonly kqkrz connection;

		private readonly string subProtocol;

		private readonly Uri uri;

		private readonly nfoul logger;

		private bool cancelled;

		private readonly gsvri frameReader;

		private bool receiving;

		private bool polling;

		private readonly veojk utf8Validator;

		private WebSocketMessageType receiveMessageType;

		/// <summary>
		/// Payload bytes of the current data frame not yet handed to a caller; zero means the next
		/// receive reads a new frame header.
		/// </summary>
		private long remainingPayload;

		/// <summary>
		/// True after a data frame without the final flag, so the next data frame must be a
		/// continuation.
		/// </summary>
		private bool continuationExpected;

		private bool closeReceived;

		private readonly xaraq<object> closeReceivedCompletion;

		private WebSocketReceiveResult closeResult;

		private mpwlu<WebSocketReceiveResult> pendingReceive;

		private readonly kzoox frameWriter;

		private readonly rpopi sendLock;

		private WebSocketMessageType sendMessageType;

		/// <summary>
		/// True between a non-final fragment and the fragment that ends the message; while set,
		/// later sends go out as continuations.
		/// </summary>
		private bool sendInProgress;

		private bool closeSent;

		/// <summary>
		/// Stored as uint so IdleTime can subtract across TickCount wraparound.
		/// </summary>
		private uint lastSendTicks;

		public WebSocketSession(knrlx stream, string subProtocol, Uri uri, nfoul logger)
		{
			syncRoot = new object();
			connection = stream;
			this.subProtocol = subProtocol;
			this.uri = uri;
			this.logger = logger;
			utf8Validator = veojk.imdut();
			frameReader = new gsvri(stream, logger);
			closeReceivedCompletion = new xaraq<object>();
			frameWriter = new kzoox(stream, logger);
			sendLock = new rpopi(1, 1);
			lastSendTicks = (uint)Environment.TickCount;
			cancelled = false;
		}

		public string SubProtocol
		{
			get
			{
				return subProtocol;
			}
		}

		public Uri Uri
		{
			get
			{
				return uri;
			}
		}

		public long IdleTime
		{
			get
			{
				// The unchecked difference stays correct across wraparound: if lastSendTicks is
				// 2147483600 and TickCount is now -2147483596, the int result wraps to 100. Only
				// sends made through SendFrameAsync refresh lastSendTicks.
				return (uint)(Environment.TickCount - (int)lastSendTicks);
			}
		}

		public void Abort()
		{
			cancelled = true;
			((IDisposable)connection).Dispose();
		}

		private async fcqre SendFrameAsync(bool ignoreIfClosed, Func<fcqre> send)
		{
			// A first check fails fast without waiting on sendLock. When ignoreIfClosed is set, as
			// for ping and pong, a frame sent after close is dropped without an error.
			lock (syncRoot)
			{
				if (closeSent)
				{
					if (!ignoreIfClosed)
					{
						throw CreateClosedException();
					}
					return;
				}
			}

			await rlkan.jrwum(sendLock.mivlj(), false);
			try
			{
				// closeSent is checked again after sendLock is obtained, because CloseAsync may
				// have set it while this call waited.
				lock (syncRoot)
				{
					if (closeSent)
					{
						if (!ignoreIfClosed)
						{
							throw CreateClosedException();
						}
						return;
					}
				}

				await rlkan.jrwum(send(), false);
				lastSendTicks = (uint)Environment.TickCount;
			}
			finally
			{
				sendLock.rllso();
			}
		}

		private Exception CreateClosedException()
		{
			return new InvalidOperationException(closeReceived ? "The WebSocket has been closed." : "The WebSocket has been closed for sending.");
		}

		public fcqre SendPingAsync()
		{
			return SendFrameAsync(true, new Func<fcqre>(SendPingFrame));
		}

		private fcqre SendPongAsync(byte[] data)
		{
			return SendFrameAsync(true, () => frameWriter.vsjll(guojj.ozaib, (prwqq<byte>)new ArraySegment<byte>(mmhdc.zjvek(data)), true));
		}

		public async fcqre CloseAsync(ushort closeStatus, string statusDescription)
		{
			// The payload is built before the closeSent check, so a repeated call still builds it
			// and then returns without sending.
			prwqq<byte> payload = jxwkx.lztpd(closeStatus, statusDescription);
			lock (syncRoot)
			{
				if (closeSent)
				{
					return;
				}
				// closeSent is set before waiting on sendLock, so sends that queue up after this
				// point see it and stop; only the first call writes the close frame.
				closeSent = true;
			}

			await rlkan.jrwum(sendLock.mivlj(), false);
			try
			{
				await rlkan.jrwum(frameWriter.vsjll(guojj.svunj, payload, true), false);
			}
			finally
			{
				sendLock.rllso();
			}
		}

		public fcqre SendAsync(ArraySegment<byte> buffer, WebSocketMessageType messageType, bool endOfMessage)
		{
			guojj opcode;
			switch (messageType)
			{
				case WebSocketMessageType.Text:
					opcode = guojj.hskvq;
					break;
				case WebSocketMessageType.Binary:
					opcode = guojj.ezhfe;
					break;
				default:
					throw ekfsl.ipcna("messageType", messageType, "Unsupported message type.");
			}

			lock (syncRoot)
			{
				if (closeSent)
				{
					throw CreateClosedException();
				}
				// Fragmented messages: if Text with endOfMessage false is followed by Text with
				// endOfMessage true, the first goes out as hskvq and the second as edqus, and
				// sendInProgress is cleared. Changing the type mid-message throws.
				if (sendInProgress)
				{
					if (sendMessageType != messageType)
					{
						throw new InvalidOperationException("Message type must not change before end-of-message.");
					}
					opcode = guojj.edqus;
				}
				else
				{
					sendMessageType = messageType;
				}
				sendInProgress = !endOfMessage;
			}

			return SendFrameAsync(false, () => frameWriter.vsjll(opcode, (prwqq<byte>)buffer, endOfMessage));
		}

		public WebSocketReceiveResult CloseResult
		{
			get
			{
				return closeResult;
			}
		}

		public mpwlu<WebSocketReceiveResult> ReceiveAsync(ArraySegment<byte> buffer)
		{
			lock (syncRoot)
			{
				if (polling)
				{
					throw new InvalidOperationException("Already polling.");
				}
				// A receive started by Poll is handed over here. Because Poll read with an empty
				// buffer, that result carries 0 bytes, and the payload is returned by later calls.
				mpwlu<WebSocketReceiveResult> pending = pendingReceive;
				if (pending != null)
				{
					pendingReceive = null;
					return pending;
				}
				if (receiving)
				{
					throw new InvalidOperationException("Already receiving.");
				}
				if (closeReceived)
				{
					throw new InvalidOperationException(closeSent ? "The WebSocket has been closed." : "The WebSocket has been closed by the remote host.");
				}
				receiving = true;
			}
			return ReceiveFrameAsync(buffer);
		}

		public bool Poll(int millisecondsTimeout)
		{
			mpwlu<WebSocketReceiveResult> pending;
			lock (syncRoot)
			{
				if (polling)
				{
					throw new InvalidOperationException("Already polling.");
				}
				pending = pendingReceive;
				if (pending == null)
				{
					if (receiving)
					{
						throw new InvalidOperationException("Already receiving.");
					}
					// With a close frame already read, no read is started, and true reports that
					// the state is settled.
					if (closeReceived)
					{
						return true;
					}
					receiving = true;
				}
				polling = true;
			}

			try
			{
				if (pending == null)
				{
					// A zero-length buffer reads frame headers and handles control frames without
					// taking any payload. The payload stays in remainingPayload for ReceiveAsync.
					pending = ReceiveFrameAsync(new ArraySegment<byte>(new byte[0]));
					lock (syncRoot)
					{
						pendingReceive = pending;
					}
				}
				// Waits on the stored receive with the timeout. The receive stays in
				// pendingReceive after a timeout, so the next Poll or ReceiveAsync continues with
				// it.
				return ((fcqre)pending).vfjtw(millisecondsTimeout);
			}
			finally
			{
				lock (syncRoot)
				{
					polling = false;
				}
			}
		}

		private async mpwlu<WebSocketReceiveResult> ReceiveFrameAsync(ArraySegment<byte> buffer)
		{
			try
			{
				mclct protocolError;
				try
				{
					if (remainingPayload == 0L)
					{
						epqor frame;
						// Ping and pong are handled inline and the loop reads the next frame, so
						// callers only see data or close results.
						while (true)
						{
							frame = await rlkan.dlgsz(frameReader.gmmqd(), false);
							switch (frame.cefby)
							{
								case guojj.hskvq:
									if (continuationExpected)
									{
										throw new mclct(WebSocketCloseStatus.ProtocolError, "Received text data while continuation expected.");
									}
									receiveMessageType = WebSocketMessageType.Text;
									break;
								case guojj.ezhfe:
									if (continuationExpected)
									{
										throw new mclct(WebSocketCloseStatus.ProtocolError, "Received binary data while continuation expected.");
									}
									receiveMessageType = WebSocketMessageType.Binary;
									break;
								case guojj.edqus:
									if (!continuationExpected)
									{
										throw new mclct(WebSocketCloseStatus.ProtocolError, "Received unexpected continuation.");
									}
									break;
								case guojj.svunj:
									lock (syncRoot)
									{
										closeReceived = true;
										// closeReceived is set under syncRoot, so ReceiveAsync and
										// Poll see it once this receive finishes.
										closeReceivedCompletion.ugxnb(null);
									}
									return await rlkan.dlgsz(ReceiveCloseAsync(frame), false);
								case guojj.fxkxn:
									await rlkan.jrwum(ReceivePingAsync(frame), false);
									continue;
								case guojj.ozaib:
									await rlkan.jrwum(ReceivePongAsync(frame), false);
									continue;
								default:
									throw new mclct(WebSocketCloseStatus.InvalidMessageType, "Unknown or unexpected message type.");
							}
							break;
						}

						remainingPayload = frame.rklgo;
						continuationExpected = !frame.mibkt;
					}

					// Reads at most what fits in the buffer. If a 10000-byte frame arrives with a
					// 4096-byte buffer and 4096 bytes are read, remainingPayload drops to 5904 and
					// endOfMessage is false.
					int count = (int)Math.Min(buffer.Count, remainingPayload);
					int received;
					if (count > 0)
					{
						received = await rlkan.dlgsz(frameReader.qdnyk(new prwqq<byte>(buffer.Array, buffer.Offset, count)), false);
						logger.vyuof(LogLevel.Verbose, "WebSocket", "Received raw frame data:", buffer.Array, buffer.Offset, received);
						remainingPayload -= received;
					}
					else
					{
						received = 0;
					}

					// A message ends only when the final frame's payload is fully consumed, not
					// just when a frame boundary is reached.
					bool endOfMessage = !continuationExpected && remainingPayload == 0L;
					if (receiveMessageType == WebSocketMessageType.Text)
					{
						bool valid = true;
						// Text is passed to utf8Validator chunk by chunk, and cydkd is called only
						// when the message ends.
						if (received > 0)
						{
							valid = utf8Validator.uzosl(new prwqq<byte>(buffer.Array, buffer.Offset, received));
						}
						if (valid && endOfMessage)
						{
							valid = utf8Validator.cydkd();
						}
						if (!valid)
						{
							throw new mclct(WebSocketCloseStatus.InvalidPayloadData, "Received invalid UTF-8 data.");
						}
					}

					return new WebSocketReceiveResult(received, receiveMessageType, endOfMessage);
				}
				catch (mclct ex)
				{
					protocolError = ex;
				}

				// After Abort, the connection is disposed, so no close frame is attempted and a
				// cancellation error is thrown instead.
				if (cancelled)
				{
					throw new zuumb("WebSocket has been cancelled.");
				}

				try
				{
					// Sends the protocol error's status and message as the close frame. If that
					// close fails, the failure is only logged, so the caller still gets the
					// original error.
					await rlkan.jrwum(CloseAsync((ushort)protocolError.ddfsk, protocolError.Message), false);
				}
				catch (Exception ex)
				{
					jzywr.ymgam(logger, LogLevel.Verbose, "WebSocket", "Error occurred when gracefully closing connection after another error occurred: ", new object[] { ex });
				}

				jgpoo.akivv(protocolError);
				throw protocolError;
			}
			finally
			{
				lock (syncRoot)
				{
					// Runs on every exit, including errors, so a later ReceiveAsync or Poll is not
					// rejected as "Already receiving".
					receiving = false;
				}
			}
		}

		private async mpwlu<WebSocketReceiveResult> ReceiveCloseAsync(epqor frame)
		{
			receiveMessageType = WebSocketMessageType.Close;
			int length = frame.rklgo;
			string reason = null;
			int status;
			// An empty close frame reports status 1005. A one-byte payload cannot hold the
			// two-byte status and is a protocol error.
			if (length <= 0)
			{
				status = 1005;
			}
			else
			{
				if (length == 1)
				{
					throw new mclct(WebSocketCloseStatus.ProtocolError, "Received invalid close frame.");
				}

				byte[] data = await rlkan.dlgsz(frameReader.qpsnz(length), false);
				logger.vyuof(LogLevel.Verbose, "WebSocket", "Received raw close data:", data, 0, data.Length);
				// The status is big-endian: bytes 0x03, 0xE8 give 3*256+232 = 1000.
				status = data[0] * 256 + data[1];
				if (data.Length > 2)
				{
					// The validator is reset before the reason is checked, so leftover state from
					// text data does not affect it.
					utf8Validator.lskyc();
					bool valid = utf8Validator.uzosl(new prwqq<byte>(data, 2, data.Length - 2));
					if (valid)
					{
						valid = utf8Validator.cydkd();
					}
					if (!valid)
					{
						throw new mclct(WebSocketCloseStatus.InvalidPayloadData, "Received invalid UTF-8 close reason.");
					}
					reason = EncodingTools.UTF8.GetString(data, 2, data.Length - 2);
				}

				// A status that jxwkx.zlyib rejects is reported as 1002.
				if (!jxwkx.zlyib(status))
				{
					status = 1002;
				}
			}

			// Stored so CloseResult can return it after the receive completes.
			closeResult = new WebSocketReceiveResult(0, WebSocketMessageType.Close, true, (WebSocketCloseStatus)status, reason);
			return closeResult;
		}

		private async fcqre ReceivePingAsync(epqor frame)
		{
			byte[] data = await rlkan.dlgsz(frameReader.qpsnz(frame.rklgo), false);
			logger.vyuof(LogLevel.Verbose, "WebSocket", "Received raw ping data:", data, 0, data.Length);
			// The ping payload is echoed in the pong. Since SendPongAsync ignores a closed state,
			// a ping that arrives after this side's close gets no reply and raises no error.
			await rlkan.jrwum(SendPongAsync(data), false);
		}

		private async fcqre ReceivePongAsync(epqor frame)
		{
			byte[] data = await rlkan.dlgsz(frameReader.qpsnz(frame.rklgo), false);
			logger.vyuof(LogLevel.Verbose, "WebSocket", "Received raw pong data:", data, 0, data.Length);
		}

		private fcqre SendPingFrame()
		{
			return frameWriter.vsjll(guojj.fxkxn, (prwqq<byte>)new ArraySegment<byte>(new byte[0]), true);
		}
	}
}
