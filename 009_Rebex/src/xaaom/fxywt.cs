/*
 * Runs one client WebSocket connection over a socket. On the send side it writes text or binary
 * messages, which may be fragmented and deflate-compressed, plus ping, pong and close frames. On
 * the receive side it reads frame headers, inflates compressed payloads and validates UTF-8 text.
 * Sends are serialized through sendLock inside RunSendAsync, while syncRoot guards the close,
 * receive, poll and message-in-progress flags that senders and the receiver share. fokrf and xpxgv
 * both start ReceiveCoreAsync, and a task started by xpxgv is parked in pendingReceive so the next
 * fokrf returns it. Pings and pongs met while reading are handled inline, and a protocol error
 * makes the receiver try to send a close frame before rethrowing.
 */
using Rebex;
using Rebex.Net;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace xaaom
{
    internal class fxywt
    {
        /// <summary>
        /// Guards flags shared by send callers and the receive path; no block that holds it awaits
        /// anything.
        /// </summary>
        private readonly object syncRoot;

        private readonly wvtvj socket;
        private readonly string subProtocol;
        private readonly WebSocketClientOptions options;
        private readonly Uri uri;
        private readonly fvhqk logger;
        /// <summary>
        /// Both inflater and deflater stay null unless the constructor receives deflateOptions.
        /// </summary>
        private readonly pilwx inflater;               // Data received
        private readonly mdkoi deflater;               // Data sent
        private readonly bool resetDeflaterAfterMessage;          // Client will reset context after each message

        /// <summary>
        /// Set by vohdn so that a ProtocolException raised during a receive is reported as
        /// cancellation instead of triggering a close frame.
        /// </summary>
        private bool aborted;
        private readonly jnluw frameReader;
        private bool receiving; // Receive, locked(syncRoot)
        private bool polling; // Receive polling, locked(syncRoot)
        private readonly eokjo utf8Validator;
        /// <summary>
        /// Set to Text or Binary from the first frame of a message and kept for its continuation
        /// frames; ProcessCloseFrameAsync sets it to Close.
        /// </summary>
        private WebSocketMessageType receivedMessageType;

        /// <summary>
        /// Bytes of the current frame's payload not yet pulled from frameReader; zero lets the next
        /// receive read a new header once the inflater is also drained.
        /// </summary>
        private long remainingPayloadLength;

        /// <summary>
        /// True after a header without the final flag (rydom false), so ReadDataFrameHeaderAsync
        /// then accepts only continuation, close or control frames.
        /// </summary>
        private bool continuationExpected;
        private bool closeReceived;

        /// <summary>
        /// Taken only from the first frame of a message; continuation frames keep the value.
        /// </summary>
        private bool frameCompressed;
        /// <summary>
        /// Set for a final frame so the 4-byte FlushMarker, which senders strip, is fed to the
        /// inflater once after that frame's last payload byte.
        /// </summary>
        private bool appendFlushMarker;

        private byte[] receiveBuffer;

        // Only access from send loop

        private byte[] sendBuffer;

        private readonly TaskCompletionSource<object> closeReceivedSource;      // Fires on first close message

        /// <summary>
        /// Kept so cawbn can report the close status after the receive that produced it has
        /// completed.
        /// </summary>
        private WebSocketReceiveResult closeResult;
        /// <summary>
        /// Receive task started by xpxgv; fokrf hands it out once and then clears it.
        /// </summary>
        private Task<WebSocketReceiveResult> pendingReceive;

        private readonly uabgz frameWriter;
        private readonly CancellationTokenSource cancellation;

        // Per-message properties

        private WebSocketMessageType sentMessageType;
        /// <summary>
        /// Holds the flags as normalized by bupgh.dvebk at message start; jdpxh compares later
        /// fragments against this value.
        /// </summary>
        private WebSocketMessageFlags sentMessageFlags;
        private bool messageInProgress; // End-of-message was not sent yet, locked(syncRoot)
        /// <summary>
        /// Decided on the first fragment; every later fragment of the same message follows it.
        /// </summary>
        private bool compressMessage; // Send compressed data
        /// <summary>
        /// Set by grbfz before its close frame is written; from then on RunSendAsync throws for
        /// data sends and silently skips ping and pong.
        /// </summary>
        private bool closeSent;

        private readonly gdotk sendLock;   // Used as async lock

        /// <summary>
        /// Environment.TickCount stored as uint, refreshed only after a send through RunSendAsync
        /// completes without throwing.
        /// </summary>
        private uint lastSendTicks;

        /// <summary>
        /// A frame boundary means the payload is fully read and, for compressed frames, the
        /// inflater has no buffered output. For example, if the payload is fully read but the
        /// inflater still reports HasOutput, this is false, so the next receive drains the inflater
        /// instead of reading a header.
        /// </summary>
        private bool AtFrameBoundary
        {
            get
            {
                return (remainingPayloadLength == 0) && (!frameCompressed || inflater.yihyx == noebu.NeedsInput);
            }
        }

        // Locked (syncRoot)
        internal void fvfzp(WebSocketMessageType messageType)
        {
            // Has no effect on the first fragment; a later fragment with a different type is
            // rejected before any state changes.
            if (messageInProgress && sentMessageType != messageType)
                throw new ArgumentException("Message type must not change before end-of-message.", "messageType");
        }

        // Locked (syncRoot)
        internal void jdpxh(WebSocketMessageFlags flags)
        {
            // Applies the same normalization that gqlgi uses when storing sentMessageFlags, so
            // only a real difference fails.
            if (messageInProgress && sentMessageFlags != bupgh.dvebk(flags))
                throw new ArgumentException("Compression flag must not change before end-of-message.", "flags");
        }

        /// <summary>
        /// The compression fields are set only when deflateOptions is non-null; without them every
        /// message is sent and received raw.
        /// </summary>
        public fxywt(wsmhh socket, string subProtocol, WebSocketClientOptions options, WebSocketDeflateOptions deflateOptions, Uri uri, fvhqk logger)
        {
            syncRoot = new object();
            this.socket = socket;
            this.subProtocol = subProtocol;
            this.options = options;
            this.uri = uri;
            this.logger = logger;
            utf8Validator = eokjo.gzfda();
            frameReader = new jnluw(socket, logger, deflateOptions != null);
            closeReceivedSource = new TaskCompletionSource<object>();
            cancellation = new CancellationTokenSource();
            frameWriter = new uabgz(socket, options, logger, cancellation.Token);
            sendLock = new gdotk(1, 1);
            // Seeds the send timestamp so the idle delay is measured from construction until the
            // first send.
            lastSendTicks = (uint)Environment.TickCount;

            aborted = false;

            if (deflateOptions != null)
            {
                // Falls back to level 4 when no DangerousDeflateOptions are given.
                int compressionLevel = options.DangerousDeflateOptions != null ? options.DangerousDeflateOptions.CompressionLevel : 4;

                inflater = new pilwx(options.yrvlw ? logger : null);
                // The value in xjyvs is the smallest of 9, the window bits and the level. For
                // example, window bits 15 and level 4 give 4, while window bits 8 and level 9 give
                // 8.
                deflater = new mdkoi(options.yrvlw ? logger : null) { jwgfx = deflateOptions.ClientMaxWindowBits, xjyvs = Math.Min(9, Math.Min(deflateOptions.ClientMaxWindowBits, compressionLevel)) };
                // Without context takeover, splnr resets the deflater after each message's final
                // fragment, so no message refers back to an earlier one.
                resetDeflaterAfterMessage = !deflateOptions.ClientContextTakeover;
            }
        }

        /// <summary>
        /// The empty stored-block trailer that a sync flush emits; splnr strips it from outgoing
        /// final frames and ReceiveCoreAsync re-adds it to incoming ones.
        /// </summary>
        private static readonly byte[] FlushMarker = new byte[] { 0x00, 0x00, 0xFF, 0xFF };

        public string cwhii { get { return subProtocol; } }

        public Uri lxfnd { get { return uri; } }

        // Delay from last send or ping operation
        public long pneej { get { return (uint)(Environment.TickCount - (int)lastSendTicks); } }

        /// <summary>
        /// aborted is set before cancelling and disposing the socket, so a receive failing because
        /// of the disposal already sees it.
        /// </summary>
        public void vohdn()
        {
            aborted = true;
            cancellation.Cancel();
            ((IDisposable)socket).Dispose();
        }

        /// <summary>
        /// closeSent is checked once before waiting for sendLock, to fail fast, and again after
        /// acquiring it, because grbfz may have marked the socket closed while this call was
        /// queued. ignoreIfClosed turns the closed case into a silent return.
        /// </summary>
        private async Task RunSendAsync(bool ignoreIfClosed, Func<Task> send)
        {
            lock (syncRoot)
            {
                if (closeSent)
                {
                    if (!ignoreIfClosed)
                        throw CreateClosedException();

                    return;
                }
            }

            await sendLock.vuwgv().ConfigureAwait(false);

            try
            {
                lock (syncRoot)
                {
                    if (closeSent)
                    {
                        if (!ignoreIfClosed)
                            throw CreateClosedException();

                        return;
                    }
                }
                await send().ConfigureAwait(false);
                lastSendTicks = (uint)Environment.TickCount;
            }
            finally
            {
                // Released in finally, so a failed send does not block later senders.
                sendLock.wskey();
            }
        }

        /// <summary>
        /// The text tells whether the peer's close has also been received or only our own close was
        /// sent.
        /// </summary>
        private Exception CreateClosedException()
        {
            return new InvalidOperationException(closeReceived ? "The WebSocket has been closed." : "The WebSocket has been closed for sending.");
        }

        /// <summary>
        /// Sends an empty-payload ping; after a close has been sent it completes without sending
        /// anything.
        /// </summary>
        public Task ygvne()
        {
            return RunSendAsync(true, SendPingAsync);
        }

        private Task SendPingAsync()
        {
            return frameWriter.dvrao(njnbd.wuhjd, (pwmph<byte>)new ArraySegment<byte>(new byte[0]), true, false);
        }

        private Task SendPongAsync(byte[] payload)
        {
            // Echoes the ping payload through mdpdo.hcciq, using the same closed-socket handling
            // as ping.
            return RunSendAsync(true, () => frameWriter.dvrao(njnbd.ttlbz, (pwmph<byte>)new ArraySegment<byte>(mdpdo.hcciq(payload)), true, false));
        }

        /// <summary>
        /// closeSent is set under syncRoot before waiting for sendLock. New data sends therefore
        /// fail at once, and queued sends fail at their recheck. A second call returns without
        /// sending another close frame. It bypasses RunSendAsync because that method would refuse
        /// once closeSent is set.
        /// </summary>
        public async Task grbfz(ushort closeStatus, string description)
        {
            pwmph<byte> payload = bupgh.hwqgr(closeStatus, description);

            lock (syncRoot)
            {
                if (closeSent)
                    return;

                closeSent = true;
            }

            await sendLock.vuwgv().ConfigureAwait(false);

            try
            {
                await frameWriter.dvrao(njnbd.ueyib, payload, true, false).ConfigureAwait(false);
            }
            finally
            {
                sendLock.wskey();
            }
        }

        /// <summary>
        /// State for the next fragment is updated under syncRoot before the send runs, so a
        /// following call already treats this fragment as sent while it waits for sendLock.
        /// </summary>
        public Task gqlgi(ArraySegment<byte> buffer, WebSocketMessageType messageType, WebSocketMessageFlags flags)
        {
            njnbd opcode;
            switch (messageType)
            {
                case WebSocketMessageType.Text:
                    opcode = njnbd.oqugh;
                    break;
                case WebSocketMessageType.Binary:
                    opcode = njnbd.kjqgm;
                    break;
                default:
                    throw caavl.tomrt("messageType", messageType, "Unsupported message type.");
            }

            var endOfMessage = bupgh.rolpw(flags);
            var setCompressedFlag = false;
            var compress = false;

            lock (syncRoot)
            {
                if (closeSent)
                    throw CreateClosedException();

                if (messageInProgress)
                {
                    fvfzp(messageType);
                    jdpxh(flags);
                    // Every fragment after the first uses the continuation opcode, whatever opcode
                    // the type maps to.
                    opcode = njnbd.fqsyb;
                }
                else
                {
                    sentMessageType = messageType;
                    sentMessageFlags = bupgh.dvebk(flags);
                    // Compression needs a negotiated deflater and a request through
                    // bupgh.twbuy(flags); otherwise the message goes raw even if requested.
                    compressMessage = deflater != null && bupgh.twbuy(flags);

                    // Only the first fragment of a compressed message carries the compressed flag.
                    setCompressedFlag = compressMessage;
                }

                // When endOfMessage is true the next call starts a new message.
                messageInProgress = !endOfMessage;
                compress = compressMessage;
            }

            // The lambda captures the locals computed under the lock, so later changes to the
            // fields do not affect this send.
            return RunSendAsync(false, () => !compress ? frameWriter.dvrao(opcode, (pwmph<byte>)buffer, endOfMessage, false) : splnr(opcode, (pwmph<byte>)buffer, endOfMessage, setCompressedFlag));
        }

        public async Task splnr(njnbd opcode, pwmph<byte> payload, bool endOfMessage, bool setCompressedFlag)
        {
            if (options.euosc && brpnb.uuoug(logger, LogLevel.Verbose))
                brpnb.vkhdd(logger, LogLevel.Verbose, "WebSocket", "Sending compressed payload:", payload);

            // The buffer is read with Length - 1, which always leaves one spare byte for an
            // appended 0x00.
            const int chunkSize = 32754;

            if (sendBuffer == null)
                sendBuffer = new byte[chunkSize];

            // Only the final fragment uses a sync flush, which pushes out all pending output;
            // intermediate fragments use Block.
            deflater.qbdfe(payload.cmhcv, payload.ypqnz, payload.hfiem, endOfMessage ? ojnui.SyncFlush : ojnui.Block);     // Sync_flush or Block

            // Each pass sends up to 32753 compressed bytes as one frame, and lastFrame is decided
            // after reading, once no output remains. For example, 70000 bytes of final output
            // become frames of 32753, 32753 and 4494 bytes, and the last loses its 4-byte marker,
            // leaving 4490.
            while (deflater.yihyx == noebu.HasOutput)
            {
                int length = deflater.wlgkv(sendBuffer, 0, sendBuffer.Length - 1);
                bool lastFrame = endOfMessage && !(deflater.yihyx == noebu.HasOutput);

                if (length == 0)
                {
                    // An empty chunk that is not final is skipped, so no empty frame goes out in
                    // the middle of a message.
                    if (!lastFrame)
                        continue;

                    // A lone 0x00 starts an empty stored block whose 4-byte trailer is left out,
                    // and the receiver restores it by appending FlushMarker.
                    sendBuffer[length++] = 0x00;
                }
                else
                {
                    if (lastFrame)
                    {
                        // Remove the 0x00_00_FF_FF that zlib always appends at the end of a flush
                        if ((length > 4) && mdpdo.pxfkq(sendBuffer, length - 4, FlushMarker, 0, 4))
                            length -= 4;
                        else
                            sendBuffer[length++] = 0x00;
                    }
                }

                await frameWriter.dvrao(opcode, pgphg.wkzat<byte>(sendBuffer, 0, length), lastFrame, setCompressedFlag).ConfigureAwait(false);
                // Cleared so continuation frames of the same call never carry the compressed flag.
                setCompressedFlag = false;
            }

            // The reset happens only after the final fragment, so a message split across calls
            // keeps one context.
            if (resetDeflaterAfterMessage && endOfMessage)
                deflater.vgcjk();
        }

        public WebSocketReceiveResult cawbn { get { return closeResult; } }

        /// <summary>
        /// A task parked by xpxgv is returned before any receiving or closed check, and in that
        /// case the given buffer is not used because the parked task read into its own zero-length
        /// buffer.
        /// </summary>
        public Task<WebSocketReceiveResult> fokrf(ArraySegment<byte> buffer)
        {
            lock (syncRoot)
            {
                if (polling)
                    throw new InvalidOperationException("Already polling.");

                Task<WebSocketReceiveResult> pending = pendingReceive;
                if (pending != null)
                {
                    pendingReceive = null;
                    return pending;
                }

                if (receiving)
                    throw new InvalidOperationException("Already receiving.");

                // Reached only with nothing parked, so a result already waiting is still delivered
                // after the peer closed.
                if (closeReceived)
                    throw new InvalidOperationException(closeSent ? "The WebSocket has been closed." : "The WebSocket has been closed by the remote host.");

                receiving = true;
            }

            return ReceiveCoreAsync(buffer);
        }

        /// <summary>
        /// Waits up to timeout milliseconds for a receive to complete and returns true if it did,
        /// or immediately if the close was already received. The task is parked in pendingReceive
        /// even when the wait times out, so the next fokrf call picks it up. A faulted task makes
        /// Wait throw.
        /// </summary>
        public bool xpxgv(int timeout)
        {
            Task<WebSocketReceiveResult> pending = null;

            lock (syncRoot)
            {
                if (polling)
                    throw new InvalidOperationException("Already polling.");

                pending = pendingReceive;
                if (pending == null)
                {
                    if (receiving)
                        throw new InvalidOperationException("Already receiving.");

                    if (closeReceived)
                        return true;

                    receiving = true;
                }

                polling = true;
            }

            try
            {
                if (pending == null)
                {
                    // With a zero-length buffer no payload is copied out, so the poll completes
                    // once a data or close header has been read.
                    var emptyBuffer = new ArraySegment<byte>(new byte[0]);
                    pending = this.ReceiveCoreAsync(emptyBuffer);

                    lock (syncRoot)
                        pendingReceive = pending;
                }

                return pending.Wait(timeout);
            }
            finally
            {
                lock (syncRoot)
                    polling = false;
            }
        }

        private async Task<WebSocketReceiveResult> ReceiveCoreAsync(ArraySegment<byte> buffer)
        {
            try
            {
                // A new header is read only at a boundary; otherwise this call continues the
                // payload of the current frame.
                if (AtFrameBoundary)
                {
                    twuyf header = await ReadDataFrameHeaderAsync().ConfigureAwait(false);

                    if (header.wwldm == njnbd.ueyib)
                    {
                        lock (syncRoot)
                        {
                            closeReceived = true;
                            // Set under syncRoot together with closeReceived; later receive calls
                            // then throw instead of reading again.
                            closeReceivedSource.SetResult(null);
                        }

                        return await ProcessCloseFrameAsync(header).ConfigureAwait(false);
                    }

                    // Can be empty

                    remainingPayloadLength = header.bqgpc;
                    continuationExpected = !header.rydom;
                    // Only a final frame gets the marker re-appended, because only the sender's
                    // final flush had it stripped.
                    appendFlushMarker = header.rydom;

                    if (header.wwldm != njnbd.fqsyb)
                    {
                        // First frame of a message

                        frameCompressed = header.kzulu;
                    }
                }

                int received = 0;

                if (!frameCompressed)
                {
                    // Raw
                    int toRead = (int)Math.Min(buffer.Count, remainingPayloadLength);

                    if (toRead > 0)
                    {
                        pwmph<byte> target = new pwmph<byte>(buffer.Array, buffer.Offset, toRead);
                        received = await frameReader.mekig(target).ConfigureAwait(false);
                        remainingPayloadLength -= received;
                    }
                }
                else
                {
                    // Compressed
                    const int chunkSize = 32768;

                    // Output left over from a previous call is delivered before any new input is
                    // read.
                    if (inflater.yihyx == noebu.HasOutput)
                    {
                        received = Inflate(buffer.Array, buffer.Offset, buffer.Count);
                    }

                    while (inflater.yihyx == noebu.NeedsInput)
                    {
                        if (receiveBuffer == null)
                            receiveBuffer = new byte[chunkSize + FlushMarker.Length];

                        int chunkLength = 0;

                        // At most 32768 compressed bytes are read per pass; receiveBuffer has 4
                        // extra bytes so the marker always fits after them.
                        int toRead = (int)Math.Min(chunkSize, remainingPayloadLength);
                        if (toRead > 0)
                        {
                            pwmph<byte> target = new pwmph<byte>(receiveBuffer, 0, toRead);
                            chunkLength = await frameReader.mekig(target).ConfigureAwait(false);
                            remainingPayloadLength -= chunkLength;
                        }

                        // This also runs when no bytes were read, so an empty final frame still
                        // feeds the 4 marker bytes.
                        if ((remainingPayloadLength == 0) && appendFlushMarker)
                        {
                            Array.Copy(FlushMarker, 0, receiveBuffer, chunkLength, FlushMarker.Length);
                            chunkLength += FlushMarker.Length;

                            appendFlushMarker = false;
                        }

                        if (chunkLength > 0)
                        {
                            inflater.qbdfe(receiveBuffer, 0, chunkLength, ojnui.NoFlush);
                            received += Inflate(buffer.Array, buffer.Offset + received, buffer.Count - received);
                        }

                        // The loop also ends once the inflater has output it could not deliver
                        // because the buffer is full; the next call drains it first.
                        if (remainingPayloadLength == 0)
                            break;
                    }
                }

                // Only a fully consumed final frame ends the message.
                bool endOfMessage = AtFrameBoundary && !continuationExpected;
                ValidateReceivedText(buffer, received, endOfMessage);

                return new WebSocketReceiveResult(received, receivedMessageType, endOfMessage);
            }
            catch (ProtocolException e)
            {
                if (aborted)
                    throw new OperationCanceledException("WebSocket operation has been canceled.");

                try
                {
                    // Tries to tell the peer the close status and reason; a failure here is only
                    // logged so the original exception still propagates.
                    await grbfz((ushort)e.CloseStatus, e.Message).ConfigureAwait(false);
                }
                catch (Exception closeError)
                {
                    brpnb.zaswn(logger, LogLevel.Verbose, "WebSocket", "Error occurred when gracefully closing connection after another error occurred: ", closeError);
                }

                gbssp.efyje(e);

                throw;
            }
            finally
            {
                // Cleared in finally so a new receive can start after both success and failure.
                lock (syncRoot)
                    receiving = false;
            }
        }

        /// <summary>
        /// Copies inflated bytes until the inflater runs dry or the destination is full. Once the
        /// inflater reports Finished, a non-zero tzesi() result is treated as stray data after the
        /// end of the stream and throws.
        /// </summary>
        private int Inflate(byte[] buffer, int offset, int count)
        {
            int total = 0;

            while ((count > 0) && (inflater.yihyx == noebu.HasOutput))
            {
                int read = inflater.wlgkv(buffer, offset, count);

                offset += read;
                count -= read;
                total += read;
            }

            if ((inflater.yihyx == noebu.Finished) && (inflater.tzesi() != 0))
                throw new WebSocketException(WebSocketError.Faulted, "Unexpected data appeared after end of compressed data.");

            return total;
        }

        /// <summary>
        /// Pings and pongs are handled inline and the loop keeps reading. A data header is returned
        /// only when it fits the fragmentation state: a new Text or Binary frame while a
        /// continuation is expected, or a continuation while none is, is a ProtocolException.
        /// </summary>
        private async Task<twuyf> ReadDataFrameHeaderAsync()
        {
            while (true)
            {
                var header = await frameReader.upqjp().ConfigureAwait(false);

                switch (header.wwldm)
                {
                    case njnbd.oqugh:
                        if (continuationExpected)
                            throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Received text data while continuation expected.");

                        receivedMessageType = WebSocketMessageType.Text;
                        return header;
                    case njnbd.kjqgm:
                        if (continuationExpected)
                            throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Received binary data while continuation expected.");

                        receivedMessageType = WebSocketMessageType.Binary;
                        return header;
                    case njnbd.fqsyb:
                        if (!continuationExpected)
                            throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Received unexpected continuation.");
                        return header;
                    case njnbd.ueyib:
                        return header;
                    case njnbd.wuhjd:
                        await ProcessPingAsync(header).ConfigureAwait(false);
                        break;
                    case njnbd.ttlbz:
                        await ProcessPongAsync(header).ConfigureAwait(false);
                        break;
                    default:
                        throw new ProtocolException(WebSocketCloseStatus.InvalidMessageType, "Unknown or unexpected message type.");
                }
            }
        }

        /// <summary>
        /// Binary messages skip validation entirely.
        /// </summary>
        private void ValidateReceivedText(ArraySegment<byte> buffer, int count, bool endOfMessage)
        {
            if (receivedMessageType == WebSocketMessageType.Text)
                ValidateUtf8(new pwmph<byte>(buffer.Array, buffer.Offset, count), endOfMessage);
        }

        /// <summary>
        /// The validator keeps state across calls, so a character split between two receives is
        /// checked as a whole, and fazoq also runs at end of message.
        /// </summary>
        private void ValidateUtf8(pwmph<byte> data, bool endOfMessage)
        {
            bool valid = true;

            if (data.hfiem > 0)
                valid = utf8Validator.wftaw(data);

            if (valid && endOfMessage)
                valid = utf8Validator.fazoq(); // end-of-message is finished

            if (!valid)
                throw new ProtocolException(WebSocketCloseStatus.InvalidPayloadData, "Received invalid UTF-8 data.");
        }

        private async Task<WebSocketReceiveResult> ProcessCloseFrameAsync(twuyf header)
        {
            receivedMessageType = WebSocketMessageType.Close;

            var length = header.bqgpc;

            string description = null;

            int status;

            // The peer's close is checked: a one-byte payload is invalid, a description must be
            // valid UTF-8, and a status that bupgh.ntifm rejects is replaced by ProtocolError.
            if (length > 0)
            {
                // CLOSE must have either no data or 2+ bytes of data
                if (length == 1)
                    throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Received invalid close frame.");

                byte[] payload = await frameReader.ecbxi(length).ConfigureAwait(false);

                // Big-endian status: bytes 0x03, 0xE8 give 3 * 256 + 232 = 1000.
                status = payload[0] * 256 + payload[1];

                if (payload.Length > 2)
                {
                    // Status code followed by description

                    utf8Validator.jqjuw();  // Reset decoder
                    ValidateUtf8(pgphg.adtij<byte>(payload, 2), true);    // Remove 2-byte prefix

                    description = EncodingTools.UTF8.GetString(payload, 2, payload.Length - 2);
                }

                if (!bupgh.ntifm(status))
                    status = (int)WebSocketCloseStatus.ProtocolError;
            }
            else
            {
                // No status code received

                status = (int)WebSocketCloseStatus.Empty;
            }

            // The close result always reports zero bytes and end of message, whatever the payload
            // length.
            closeResult = new WebSocketReceiveResult(0, WebSocketMessageType.Close, true, (WebSocketCloseStatus)status, description);
            return closeResult;
        }

        /// <summary>
        /// The reply goes out through SendPongAsync, so it is silently dropped once a close has
        /// been sent.
        /// </summary>
        private async Task ProcessPingAsync(twuyf header)
        {
            byte[] payload = await frameReader.ecbxi(header.bqgpc).ConfigureAwait(false);
            await SendPongAsync(payload).ConfigureAwait(false);
        }

        private async Task ProcessPongAsync(twuyf header)
        {
            await frameReader.ecbxi(header.bqgpc).ConfigureAwait(false);  // Retrieve data from the underlying stream but ignore them
        }
    }
}
