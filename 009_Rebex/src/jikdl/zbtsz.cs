/*
 * Runs one WebSocket connection over a channel: it sends text or binary messages (whole or in
 * parts), ping, pong and close frames, and reads incoming frames into buffers supplied by the
 * caller. Sends go through RunSendAsync (CloseAsync goes directly), which checks closeSent under
 * syncRoot and then holds sendLock, so frames from separate calls do not interleave. Receives run
 * in ReceiveCoreAsync, which reads a new frame header only after the previous frame's payload is
 * used up. It answers pings and skips pongs inside its loop, and it tracks continuation state
 * across calls. Poll starts a receive with an empty buffer and parks it in pendingPoll for the
 * next ReceiveAsync to return. A protocol error sends a close frame carrying the error's status,
 * then rethrows the error.
 */
using System;
using System.Runtime.CompilerServices;

using Rebex;
using Rebex.Net;

namespace jikdl
{
	/// <summary>
	/// Represents a connection to a WebSocket endpoint.
	/// </summary>
	/// <remarks>
	/// Send operations are serialized. Only one receive or poll operation can run at a time.
	/// </remarks>

	internal class zbtsz
	{
		#region fields

		/// <summary>
		/// Guards the flags that the send, receive and poll paths check and update: closeSent,
		/// closeReceived, receiving, polling, pendingPoll and the send fragmentation state.
		/// </summary>
		readonly object syncRoot;
		readonly oevat channel;
		readonly string subProtocol;
		readonly Uri uri;
		readonly xaarx log;
		/// <summary>
		/// Set only by Cancel. After a protocol error it makes the receive throw a cancellation
		/// exception instead of attempting a graceful close.
		/// </summary>
		bool cancelled;
		readonly yhrab reader;
		bool receiving;
		bool polling;
		readonly tnjsf utf8Validator;
		WebSocketMessageType receiveMessageType;
		/// <summary>
		/// Payload bytes of the current frame not yet given to a caller. While it is non-zero, the
		/// next receive continues that frame instead of reading a header.
		/// </summary>
		long remainingFrameBytes;
		/// <summary>
		/// True after a data frame whose header.rvibo was false, so the next data frame must be a
		/// continuation. A new text or binary frame is then a protocol error.
		/// </summary>
		bool continuationExpected;
		bool closeReceived;
		/// <summary>
		/// Completed with null once a close frame has been read.
		/// </summary>
		readonly ibope<object> closeReceivedSignal;
		WebSocketReceiveResult lastReceiveResult;
		/// <summary>
		/// Receive started by Poll and not yet handed out by ReceiveAsync.
		/// </summary>
		zdqhv<WebSocketReceiveResult> pendingPoll;
		readonly uaobw writer;
		readonly sewbf sendLock;
		WebSocketMessageType sendMessageType;
		/// <summary>
		/// True after a send with endOfMessage false. The next SendAsync must keep sendMessageType
		/// and goes out as a continuation frame.
		/// </summary>
		bool sendingFragmented;
		bool closeSent;
		/// <summary>
		/// Tick count stored as uint. It is set at construction and after each send completed
		/// through RunSendAsync.
		/// </summary>
		uint lastActivity;

		#endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="zbtsz"/> class.
        /// </summary>
        /// <param name="channel">The WebSocket channel.</param>
        /// <param name="subProtocol">The sub-protocol.</param>
        /// <param name="uri">The WebSocket URL.</param>
        /// <param name="log">The optional log context.</param>

        public zbtsz(sbkgs channel, string subProtocol, Uri uri, xaarx log)
		{
			// init
			syncRoot = new object();
			this.channel = channel;
			this.subProtocol = subProtocol;
			this.uri = uri;
			this.log = log;
			utf8Validator = tnjsf.pbbsr();
			reader = new yhrab(channel, log);
			closeReceivedSignal = new ibope<object>();
			writer = new uaobw(channel, log);
			sendLock = new sewbf(1, 1);
			lastActivity = (uint)Environment.TickCount;
			cancelled = false;
		}

        #endregion

		/// <summary>
		/// Gets the subprotocol.
		/// </summary>

		public string SubProtocol
		{
			get { return subProtocol; }
		}

		/// <summary>
		/// Gets the URI used to connect to the WebSocket server.
		/// </summary>

		public Uri Uri
		{
			get { return uri; }
		}

		/// <summary>
		/// Gets the amount of time (in milliseconds) that has passed since any data were sent or received.
		/// </summary>

		public long LastActiveMillisecondsElapsed
		{
			// The subtraction wraps in int and the cast to uint keeps the result correct across a
			// TickCount wrap. For example, if lastActivity is 4294967000 (int -296) and TickCount
			// is 704, the result is 704 - (-296) = 1000.
			get { return (uint)(Environment.TickCount - (int)lastActivity); }
		}

		/// <summary>
		/// Cancels the connection by disposing the underlying channel.
		/// </summary>

		public void Cancel()
		{
			// Set before disposing, so a receive that then ends with a protocol error reports
			// cancellation instead of trying to send a close frame.
			cancelled = true;

			((IDisposable)channel).Dispose();
		}

		/// <summary>
		/// With skipWhenClosed true (ping, pong), a send after close is silently dropped; with
		/// false (data), it throws. closeSent is checked before waiting, to fail fast, and again
		/// after taking sendLock, because CloseAsync may have set it during the wait. The lock is
		/// released even if the send throws.
		/// </summary>
		async icjyv RunSendAsync(bool skipWhenClosed, Func<icjyv> send)
		{
			lock (syncRoot)
			{
				if (closeSent)
				{
					if (!skipWhenClosed) throw CreateClosedException();
					return;
				}
			}

			await xafix.nvvfd(sendLock.ekouo(), false);
			try
			{
				lock (syncRoot)
				{
					if (closeSent)
					{
						if (!skipWhenClosed) throw CreateClosedException();
						return;
					}
				}

				await xafix.nvvfd(send(), false);

				lastActivity = (uint)Environment.TickCount;
			}
			finally { sendLock.aujni(); }
		}

		/// <summary>
		/// The message depends on whether a close frame has also been received, or only sent.
		/// </summary>
		Exception CreateClosedException()
		{
			return new InvalidOperationException(
				closeReceived
					? "The WebSocket has been closed."
					: "The WebSocket has been closed for sending.");
		}
		#region Public methods (sending)

		/// <summary>
		/// Sends a ping frame.
		/// </summary>

		public icjyv PingAsync()
		{
			// ping
			return RunSendAsync(true, () => writer.cgkuw(zcebd.nvtfu, new ArraySegment<byte>(new byte[0]), true));
		}

		/// <summary>
		/// Drops quietly after closeSent, so a ping arriving after our close frame does not make
		/// the receive loop throw.
		/// </summary>
		icjyv PongAsync(byte[] data)
		{
			// pong
			return RunSendAsync(true, () => writer.cgkuw(zcebd.limtp, new ArraySegment<byte>(pibut.gvccr(data)), true));
		}

		/// <summary>
		/// Sends a close frame with the specified status and reason.
		/// </summary>

		public async icjyv CloseAsync(ushort status, string reason)
		{
			// encode close message into buffer
			var closeData = godqa.kwdoq(status, reason);

			// closeSent is set before waiting for sendLock, so sends queued behind the lock stop
			// at their second check. A repeated CloseAsync returns without sending. This path
			// bypasses RunSendAsync, which would refuse once closeSent is true.
			lock (syncRoot)
			{
				if (closeSent) return;
				closeSent = true;
			}

			// close
			await xafix.nvvfd(sendLock.ekouo(), false);
			try
			{
				await xafix.nvvfd(writer.cgkuw(zcebd.jiswp, closeData, true), false);
			}
			finally { sendLock.aujni(); }
		}

		/// <summary>
		/// Sends a message or a part of a message.
		/// </summary>
		public icjyv SendAsync(ArraySegment<byte> buffer, WebSocketMessageType messageType, bool endOfMessage)
		{
			// message type
			zcebd tglzz;
			// Only Text and Binary can be sent; Close goes through CloseAsync.
			switch (messageType)
			{
				case WebSocketMessageType.Text: tglzz = zcebd.xsvxj; break;
				case WebSocketMessageType.Binary: tglzz = zcebd.yghbx; break;
				default: throw qackk.lovfc("messageType", messageType, "Unsupported message type.");
			}

			lock (syncRoot)
			{
				if (closeSent) throw CreateClosedException();
				// A message sent in parts must keep one type. Every part after the first uses the
				// continuation frame type.
				if (sendingFragmented)
				{
					// continuation
					if (sendMessageType != messageType) throw new InvalidOperationException("Message type must not change before end-of-message.");

					tglzz = zcebd.fikkc;
				}
				else
				{
					// start writing new message
					sendMessageType = messageType;
				}

				// Updated under the lock before the send awaits, so fragmentation follows the
				// order of SendAsync calls. For example, SendAsync(Text, false) sends xsvxj and
				// sets the flag; the next SendAsync(Text, true) sends fikkc and clears it.
				sendingFragmented = !endOfMessage;
			}

			return RunSendAsync(false, () => writer.cgkuw(tglzz, buffer, endOfMessage));
		}

		#endregion

		#region Public methods (receiving)

		public WebSocketReceiveResult LastReceiveResult
		{
			get { return lastReceiveResult; }
		}

		/// <summary>
		/// pendingPoll is checked before receiving, because the poll's receive may still be running
		/// with receiving true. A cached poll read with an empty buffer, so its result holds zero
		/// bytes, and the buffer passed here is not used.
		/// </summary>
		public zdqhv<WebSocketReceiveResult> ReceiveAsync(ArraySegment<byte> buffer)
		{
			lock (syncRoot)
			{
				if (polling) throw new InvalidOperationException("Already polling.");
				// polling
				var poll = pendingPoll;
				if (poll != null)
				{
					// cached receive from poll
					pendingPoll = null;
					return poll;
				}

				if (receiving) throw new InvalidOperationException("Already receiving.");
				// The message depends on whether the local side has also sent a close.
				if (closeReceived) throw new InvalidOperationException(closeSent ? "The WebSocket has been closed." : "The WebSocket has been closed by the remote host.");

				receiving = true;
			}

			return ReceiveCoreAsync(buffer);
		}

		/// <summary>
		/// Returns true at once if a close was already received. Otherwise it returns
		/// poll.vrugl(timeout) for a cached or newly started receive. receiving is set only when a
		/// new receive is started, and ReceiveCoreAsync clears it when that receive ends.
		/// </summary>
		public bool Poll(int timeout)
		{
			zdqhv<WebSocketReceiveResult> poll;
			lock (syncRoot)
			{
				if (polling) throw new InvalidOperationException("Already polling.");
				// re-use receive from previous poll
				poll = pendingPoll;
				if (poll == null)
				{
					if (receiving) throw new InvalidOperationException("Already receiving.");
					if (closeReceived) return true;

					// set state to polling if we are going to create new poll
					receiving = true;
				}

				polling = true;
			}

			try
			{
				if (poll == null)
				{
					// create a poll - make sure it does not receive data by passing 0-size receive buffer
					var emptyBuffer = new ArraySegment<byte>(new byte[0]);
					poll = ReceiveCoreAsync(emptyBuffer);
					// Stored so that a later Poll or ReceiveAsync reuses this receive instead of
					// starting another.
					lock (syncRoot) { pendingPoll = poll; }
				}

				return poll.vrugl(timeout);
			}
			finally
			{
				// Cleared in finally so that a throwing wait does not leave Poll blocked.
				lock (syncRoot) { polling = false; }
			}
		}

		async zdqhv<WebSocketReceiveResult> ReceiveCoreAsync(ArraySegment<byte> buffer)
		{
			try
			{
				prrey error = null;
				try
				{
					// A header is read only when the previous frame is used up. Otherwise the rest
					// of the same frame goes into this buffer.
					if (remainingFrameBytes == 0)
					{
						nvxkv header;
						// Ping and pong frames are handled and the loop reads the next header. A
						// close frame ends the receive with a Close result, and data frames leave
						// the loop.
						while (true)
						{
							// read header
							header = await xafix.nifnq(reader.oabgr(), false);

							switch (header.wafaz)
							{
								case zcebd.xsvxj:
									if (continuationExpected) throw new prrey(WebSocketCloseStatus.ProtocolError, "Received text data while continuation expected.");
									receiveMessageType = WebSocketMessageType.Text;
									break;

								case zcebd.yghbx:
									if (continuationExpected) throw new prrey(WebSocketCloseStatus.ProtocolError, "Received binary data while continuation expected.");
									receiveMessageType = WebSocketMessageType.Binary;
									break;

								case zcebd.fikkc:
									if (!continuationExpected) throw new prrey(WebSocketCloseStatus.ProtocolError, "Received unexpected continuation.");
									break;

								case zcebd.jiswp:
									lock (syncRoot)
									{
										closeReceived = true;
										closeReceivedSignal.fqdym(null);
									}

									return await xafix.nifnq(ReceiveCloseAsync(header), false);

								case zcebd.nvtfu:
									await xafix.nvvfd(ReceivePingAsync(header), false);
									continue;

								case zcebd.limtp:
									await xafix.nvvfd(ReceivePongAsync(header), false);
									continue;

								default: throw new prrey(WebSocketCloseStatus.InvalidMessageType, "Unknown or unexpected message type.");
							}

							break;
						}

						// data
						remainingFrameBytes = header.armzw;
						continuationExpected = !header.rvibo;
					}

					// read data
					int received = (int)Math.Min(buffer.Count, remainingFrameBytes);
					if (received > 0)
					{
						received = await xafix.nifnq(reader.udwki(new eqzhb<byte>(buffer.Array, buffer.Offset, received)), false);

						log.uvnoa(LogLevel.Verbose, "WebSocket", "Received raw frame data:", buffer.Array, buffer.Offset, received);
						remainingFrameBytes -= received;
					}
					else
					{
						received = 0;
					}

					// True only for the final frame once all of its bytes are delivered.
					var endOfMessage = !continuationExpected && remainingFrameBytes == 0;

					// validate text
					if (receiveMessageType == WebSocketMessageType.Text)
					{
						bool valid = true;
						if (received > 0) valid = utf8Validator.edzdg(new eqzhb<byte>(buffer.Array, buffer.Offset, received));
						if (valid)
						{
							if (endOfMessage) valid = utf8Validator.tfnmx();
						}
						if (!valid) throw new prrey(WebSocketCloseStatus.InvalidPayloadData, "Received invalid UTF-8 data.");
					}

					return new WebSocketReceiveResult(received, receiveMessageType, endOfMessage);
				}
				catch (prrey ex)
				{
					error = ex;
				}

				// When cancelled, the protocol error is replaced and no close frame is attempted.
				if (cancelled) throw new zegjp("WebSocket has been cancelled.");

				// close gracefully after protocol error
				try
				{
					// The close uses the error's status and message. A failure here is only
					// logged, so the original error still propagates.
					await xafix.nvvfd(CloseAsync((ushort)error.chpxo, error.Message), false);
				}
				catch (Exception ex)
				{
					gfzbz.rykvs(log, LogLevel.Verbose, "WebSocket", "Error occurred when gracefully closing connection after another error occurred: ", ex);
				}

				cfjdi.gjizl(error);
				throw error;
			}
			finally
			{
				// Runs on every exit, so a new receive or poll can start afterwards.
				lock (syncRoot) { receiving = false; }
			}
		}

        /// <summary>
        /// Payload is a 2-byte big-endian status followed by a UTF-8 reason; bytes 0x03 0xE8 give
        /// 3*256+232 = 1000. Empty data yields EmptyCloseDataReceived, and a status that
        /// godqa.mzdqs rejects becomes ProtocolError. The result is also kept in lastReceiveResult.
        /// </summary>
        async zdqhv<WebSocketReceiveResult> ReceiveCloseAsync(nvxkv header)
        {
            receiveMessageType = WebSocketMessageType.Close;

            int length = header.armzw;
            string reason = null;
            int status;
            if (length > 0)
            {
                // a close frame must contain at least the 2-byte status code
                if (length == 1)
                    throw new prrey(WebSocketCloseStatus.ProtocolError, "Received invalid close frame.");

                // read close data
                var data = await xafix.nifnq(reader.rzkji(length), false);
                log.uvnoa(LogLevel.Verbose, "WebSocket", "Received raw close data:", data, 0, data.Length);
                // extract status code
                status = data[0] * 256 + data[1];

                if (data.Length > 2)
                {
                    // validate message
                    utf8Validator.lhrji();

                    var valid = utf8Validator.edzdg(new eqzhb<byte>(data, 2, data.Length - 2));
                    valid = valid && utf8Validator.tfnmx();
                    if (!valid) throw new prrey(WebSocketCloseStatus.InvalidPayloadData, "Received invalid UTF-8 close reason.");

                    reason = EncodingTools.UTF8.GetString(data, 2, data.Length - 2);
                }

                // translate status code
                if (!godqa.mzdqs(status)) status = (int)WebSocketCloseStatus.ProtocolError;
            }
            else
            {
                status = (int)WebSocketCloseStatus.EmptyCloseDataReceived;
            }
            
            lastReceiveResult = new WebSocketReceiveResult(0, WebSocketMessageType.Close, true, (WebSocketCloseStatus)status, reason);
            return lastReceiveResult;
        }

		/// <summary>
		/// Runs inside the receive loop, so the receive waits until the pong has been sent,
		/// including any wait for sendLock.
		/// </summary>
		async icjyv ReceivePingAsync(nvxkv header)
		{
			// copy request data to response
			var data = await xafix.nifnq(reader.rzkji(header.armzw), false);
            
            log.uvnoa(LogLevel.Verbose, "WebSocket", "Received raw ping data:", data, 0, data.Length);

			// generate pong from ping request
			await xafix.nvvfd(PongAsync(data), false);
		}
        

		/// <summary>
		/// The payload is read and only logged, so the stream is left positioned at the next
		/// header.
		/// </summary>
		async icjyv ReceivePongAsync(nvxkv header)
		{
			// skip unused data
			var data = await xafix.nifnq(reader.rzkji(header.armzw), false);

			log.uvnoa(LogLevel.Verbose, "WebSocket", "Received raw pong data:", data, 0, data.Length);
		}

		#endregion
	}
}
