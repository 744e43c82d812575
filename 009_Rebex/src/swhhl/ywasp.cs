/*
 * Runs one WebSocket session over an already open connection object: it frames outgoing text,
 * binary, ping, pong and close messages, optionally compressing data with a deflater, and reads
 * incoming frames, inflating compressed payloads and checking text as UTF-8. Sends go through
 * ExecuteSend, which checks closeSent under syncObject and then holds the single-slot sendLock, so
 * frames from different callers are written one operation at a time and nothing is written after
 * the close frame. Receiving allows one read at a time: onria or the dflzf poll marks the receiver
 * busy, and ReceiveCore reads a frame header, handles ping and pong inline, and returns payload
 * pieces until the frame and the message end. A ProtocolException raised while receiving is
 * answered with a close frame carrying its status before it is rethrown.
 */
using System;
using System.Threading;
using Rebex;
using Rebex.Net;

namespace swhhl
{
    /// <summary>
    /// Holds both directions of the session; the boolean flags below are read and written under
    /// syncObject, while the frame writes themselves are serialized by sendLock.
    /// </summary>
    class ywasp
    {
        private readonly object syncObject;
        private readonly edwtk connection;
        private readonly string protocol;
        private readonly WebSocketClientOptions options;
        private readonly Uri uri;
        private readonly yxnba logWriter;
        private readonly jozhm inflater;
        private readonly kfhgo deflater;
        private readonly bool resetDeflaterAfterMessage;
        private bool disposed;
        private readonly emkfe frameReader;
        private bool receiving;
        private bool polling;
        private readonly uhwbx utf8Validator;
        private WebSocketMessageType receivedMessageType;
        /// <summary>
        /// Bytes of the current incoming frame's payload still unread from the connection.
        /// </summary>
        private long remainingPayload;
        /// <summary>
        /// True while the current incoming message has a non-final frame, so the next data frame
        /// must be a continuation.
        /// </summary>
        private bool continuationExpected;
        private bool closeReceived;
        /// <summary>
        /// Taken from the first frame of a message and kept for its continuation frames, because
        /// the compressed bit is only read from non-continuation frames.
        /// </summary>
        private bool receivingCompressed;
        /// <summary>
        /// Set on a final frame so deflateTail is appended once after that frame's payload has been
        /// read in full.
        /// </summary>
        private bool appendDeflateTail;
        private byte[] inflateBuffer;
        private byte[] deflateBuffer;
        private readonly gjtog<object> closeSignal;
        private WebSocketReceiveResult closeResult;
        /// <summary>
        /// Receive task started by dflzf and handed to the next onria call, so a frame header read
        /// while polling is not lost.
        /// </summary>
        private zeodo<WebSocketReceiveResult> pendingReceive;
        private readonly obkuj frameWriter;
        private readonly mbiow cancellation;
        private readonly avffm sendLock;
        private WebSocketMessageType sendMessageType;
        private WebSocketMessageFlags sendMessageFlags;
        private bool sendingFragmented;
        private bool sendCompressed;
        private bool closeSent;
        /// <summary>
        /// Stored as the uint form of Environment.TickCount so gnzoi can compute elapsed ticks
        /// across wraparound.
        /// </summary>
        private uint lastActivity;

        /// <summary>
        /// True when the next receive must start a new frame: all payload bytes are read and, for
        /// compressed data, the inflater is in state lzekd, the state in which ReceiveCore feeds it
        /// more input.
        /// </summary>
        private bool frameConsumed => remainingPayload == 0 && (!receivingCompressed || inflater.ualfd == ftlsg.lzekd);


        /// <summary>
        /// Throws when a fragmented send is in progress and the caller switches between text and
        /// binary before the final fragment.
        /// </summary>
        internal void ilyvm(WebSocketMessageType messageType)
        {
            if (sendingFragmented && sendMessageType != messageType)
                throw new ArgumentException("Message type must not change before end-of-message.", "messageType");
        }


        /// <summary>
        /// Compares the flags after puboc.fdrah with those stored on the first fragment, so the
        /// compression choice stays fixed for the whole message.
        /// </summary>
        internal void zrajz(WebSocketMessageFlags flags)
        {
            if (sendingFragmented && sendMessageFlags != puboc.fdrah(flags))
                throw new ArgumentException("Compression flag must not change before end-of-message.", "flags");
        }



        public ywasp(zvoph connection, string protocol, WebSocketClientOptions options, WebSocketDeflateOptions deflateOptions, Uri uri, yxnba logWriter)
        {
            syncObject = new object();
            this.connection = connection;
            this.protocol = protocol;
            this.options = options;
            this.uri = uri;
            this.logWriter = logWriter;
            utf8Validator = uhwbx.kmzte();
            // The frame reader is told whether deflate was negotiated.
            frameReader = new emkfe(connection, logWriter, deflateOptions != null);
            closeSignal = new gjtog<object>();
            cancellation = new mbiow();
            frameWriter = new obkuj(connection, options, logWriter, cancellation.vlqtb);
            sendLock = new avffm(1, 1);
            lastActivity = (uint)Environment.TickCount;
            disposed = false;
            if (deflateOptions != null) {
                // The level defaults to 4 when no DangerousDeflateOptions are given.
                int compressionLevel = ((options.DangerousDeflateOptions == null) ? 4 : options.DangerousDeflateOptions.CompressionLevel);
                inflater = new jozhm((!options.wbfae) ? null : logWriter);
                // ospry gets the smallest of 9, the window bits and the level; for example window
                // bits 15 with level 4 gives 4, and window bits 8 with level 9 gives 8.
                deflater = new kfhgo((!options.wbfae) ? null : logWriter) { tpfps = deflateOptions.ClientMaxWindowBits, ospry = Math.Min(9, Math.Min(deflateOptions.ClientMaxWindowBits, compressionLevel)) };
                // Without client context takeover the deflater is reset after every message in
                // ixray.
                resetDeflaterAfterMessage = !deflateOptions.ClientContextTakeover;
            }
        }


        public string eykgm => protocol;


        public Uri qeken => uri;


        /// <summary>
        /// Ticks since the last completed send; for example a stored value of 4294967000 (tick
        /// count -296) and a current tick count of 200 give 200 - (-296) = 496.
        /// </summary>
        public long gnzoi => (uint)(Environment.TickCount - (int)lastActivity);


        public void vgqgz()
        {
            // Setting disposed before cancelling lets ReceiveCore report a failure caused by the
            // teardown as OperationCanceledException rather than as a protocol error.
            disposed = true;
            cancellation.jzwzh();
            ((IDisposable)connection).Dispose();
        }


        /// <summary>
        /// closeSent is checked twice: once to fail fast, and again after sendLock is taken,
        /// because qqlgq may have set it while this call was waiting. With ignoreIfClosed the
        /// operation is silently skipped instead of throwing.
        /// </summary>
        private async smsua ExecuteSend(bool ignoreIfClosed, mrdfz<smsua> operation)
        {
            object syncRoot = syncObject;
            Monitor.Enter(syncRoot);
            try {
                if (closeSent) {
                    if (!ignoreIfClosed)
                        throw CreateClosedException();
                    return;
                }
            }
            finally {
                Monitor.Exit(syncRoot);
            }
            await fchnm.xbnse(sendLock.ememo(), false);
            try {
                syncRoot = syncObject;
                Monitor.Enter(syncRoot);
                try {
                    if (closeSent) {
                        if (!ignoreIfClosed)
                            throw CreateClosedException();
                        return;
                    }
                }
                finally {
                    Monitor.Exit(syncRoot);
                }
                await fchnm.xbnse(operation(), false);
                // Only successful sends refresh lastActivity; a throwing operation leaves it
                // unchanged.
                lastActivity = (uint)Environment.TickCount;
            }
            finally {
                sendLock.uqwny();
            }
        }


        private Exception CreateClosedException()
        {
            // The message says whether the peer's close frame was also received or only the local
            // close was sent.
            return new InvalidOperationException(closeReceived ? "The WebSocket has been closed." : "The WebSocket has been closed for sending.");
        }


        public smsua ywyru()
        {
            // Pings are dropped without error once the close frame has been sent.
            return ExecuteSend(true, SendPing);
        }


        private smsua SendPong(byte[] payload)
        {
            return ExecuteSend(true, delegate {
                return frameWriter.ppgkr(qsxcr.fzyus, (urpyx<byte>)new ArraySegment<byte>(bribj.jdycc(payload)), true, false);
            });
        }


        /// <summary>
        /// closeSent is set under syncObject before sendLock is awaited, so sends queued behind
        /// this call see it and stop; a second call returns at once without writing another close
        /// frame.
        /// </summary>
        public async smsua qqlgq(ushort closeStatus, string description)
        {
            urpyx<byte> payload = puboc.dwatm(closeStatus, description);
            object syncRoot = syncObject;
            Monitor.Enter(syncRoot);
            try {
                if (closeSent)
                    return;
                closeSent = true;
            }
            finally {
                Monitor.Exit(syncRoot);
            }
            await fchnm.xbnse(sendLock.ememo(), false);
            try {
                await fchnm.xbnse(frameWriter.ppgkr(qsxcr.gbhwj, payload, true, false), false);
            }
            finally {
                sendLock.uqwny();
            }
        }


        /// <summary>
        /// Maps text and binary to their opcodes; any other message type throws.
        /// </summary>
        public smsua ssjbz(ArraySegment<byte> buffer, WebSocketMessageType messageType, WebSocketMessageFlags flags)
        {
            qsxcr opcode;
            switch (messageType) {
                case WebSocketMessageType.Text:
                    opcode = qsxcr.wontw;
                    break;
                case WebSocketMessageType.Binary:
                    opcode = qsxcr.sblhf;
                    break;
                default:
                    throw zpowm.qaeiq("messageType", messageType, "Unsupported message type.");
            }
            bool endOfMessage = puboc.mgsni(flags);
            bool compressFirst = false;
            object syncRoot = syncObject;
            Monitor.Enter(syncRoot);
            try {
                if (closeSent)
                    throw CreateClosedException();
                // Later fragments must keep the first fragment's type and flags and are sent with
                // the continuation opcode.
                if (sendingFragmented) {
                    ilyvm(messageType);
                    zrajz(flags);
                    opcode = qsxcr.rqaoj;
                }
                else {
                    sendMessageType = messageType;
                    sendMessageFlags = puboc.fdrah(flags);
                    // Compression is used only when deflate was negotiated and the flags ask for
                    // it; compressFirst stays false for later fragments so the compressed bit is
                    // set only on the first frame.
                    sendCompressed = deflater != null && puboc.efcvg(flags);
                    compressFirst = sendCompressed;
                }
                // The fragment state is updated under the lock before the write runs, so the next
                // call already sees whether a continuation is due.
                sendingFragmented = !endOfMessage;
            }
            finally {
                Monitor.Exit(syncRoot);
            }
            return ExecuteSend(false, delegate {
                if (!sendCompressed)
                    return frameWriter.ppgkr(opcode, (urpyx<byte>)buffer, endOfMessage, false);
                return ixray(opcode, (urpyx<byte>)buffer, endOfMessage, compressFirst);
            });
        }


        /// <summary>
        /// Feeds the payload to the deflater, with SyncFlush on the last fragment and NoFlush
        /// otherwise, and writes each chunk of output as its own frame with the given opcode.
        /// </summary>
        public async smsua ixray(qsxcr opcode, urpyx<byte> payload, bool endOfMessage, bool compressedFlag)
        {
            if (options.hcozc && probh.ldifa(logWriter, LogLevel.Verbose))
                probh.yzefz(logWriter, LogLevel.Verbose, "WebSocket", "Sending compressed payload:", payload);
            if (deflateBuffer == null)
                deflateBuffer = new byte[32754];
            deflater.mkzfk(payload.dcwdo, payload.vhtrj, payload.caprc, endOfMessage ? cgsny.SyncFlush : cgsny.NoFlush);
            // Drains output while the deflater is in state mvbfe; last becomes true only on the
            // final message fragment once no more output is pending.
            while (deflater.ualfd == ftlsg.mvbfe) {
                int length = deflater.emdnu(deflateBuffer, 0, deflateBuffer.Length - 1);
                bool last = endOfMessage && deflater.ualfd != ftlsg.mvbfe;
                // An empty non-final chunk is skipped; an empty final chunk becomes a single zero
                // byte so a final frame is still written.
                if (length == 0) {
                    if (!last)
                        continue;
                    deflateBuffer[length++] = 0;
                }
                else if (last) {
                    // On the last chunk a trailing deflateTail is stripped when the output is
                    // longer than 4 bytes; otherwise one zero byte is appended, which fits because
                    // of the spare byte.
                    if (length > 4 && bribj.lbxhm(deflateBuffer, length - 4, deflateTail, 0, 4))
                        length -= 4;
                    else
                        deflateBuffer[length++] = 0;
                }
                await fchnm.xbnse(frameWriter.ppgkr(opcode, vschb.uenjf<byte>(deflateBuffer, 0, length), last, compressedFlag), false);
                // Only the first frame written by a call carries the compressed flag.
                compressedFlag = false;
            }
            if (resetDeflaterAfterMessage & endOfMessage)
                deflater.dolna();
        }


        public WebSocketReceiveResult pzuyw => closeResult;


        /// <summary>
        /// Returns the task left by dflzf if there is one, even while that read is still running;
        /// otherwise it refuses overlapping receives and receives after a close frame has arrived.
        /// </summary>
        public zeodo<WebSocketReceiveResult> onria(ArraySegment<byte> buffer)
        {
            object syncRoot = syncObject;
            Monitor.Enter(syncRoot);
            try {
                if (polling)
                    throw new InvalidOperationException("Already polling.");
                zeodo<WebSocketReceiveResult> result;
                if ((result = pendingReceive) != null) {
                    pendingReceive = null;
                    return result;
                }
                if (receiving)
                    throw new InvalidOperationException("Already receiving.");
                if (closeReceived)
                    throw new InvalidOperationException(closeSent ? "The WebSocket has been closed." : "The WebSocket has been closed by the remote host.");
                receiving = true;
            }
            finally {
                Monitor.Exit(syncRoot);
            }
            return ReceiveCore(buffer);
        }


        /// <summary>
        /// Waits up to timeout for incoming data and returns whether the receive finished; it
        /// returns true at once when a close frame was already received.
        /// </summary>
        public bool dflzf(int timeout)
        {
            zeodo<WebSocketReceiveResult> task = null;
            object syncRoot = syncObject;
            Monitor.Enter(syncRoot);
            try {
                if (polling) {
                    throw new InvalidOperationException("Already polling.");
                }
                task = pendingReceive;
                if (task == null) {
                    if (receiving) {
                        throw new InvalidOperationException("Already receiving.");
                    }
                    if (closeReceived) {
                        return true;
                    }
                    receiving = true;
                }
                polling = true;
            }
            finally {
                Monitor.Exit(syncRoot);
            }
            try {
                if (task == null) {
                    // An empty buffer makes ReceiveCore read the frame header but no uncompressed
                    // payload, so the data stays on the connection for the next onria call.
                    ArraySegment<byte> empty = new ArraySegment<byte>(new byte[0]);
                    task = ReceiveCore(empty);
                    syncRoot = syncObject;
                    Monitor.Enter(syncRoot);
                    try {
                        pendingReceive = task;
                    }
                    finally {
                        Monitor.Exit(syncRoot);
                    }
                }
                // The started receive stays in pendingReceive when the wait times out, so a later
                // poll or onria reuses it.
                return ((smsua)task).ggice(timeout);
            }
            finally {
                syncRoot = syncObject;
                Monitor.Enter(syncRoot);
                try {
                    polling = false;
                }
                finally {
                    Monitor.Exit(syncRoot);
                }
            }
        }


        /// <summary>
        /// Reads at most one frame's worth of payload into buffer and reports its type and whether
        /// the message ended; the receiving flag is cleared in the finally block however the read
        /// ends.
        /// </summary>
        private async zeodo<WebSocketReceiveResult> ReceiveCore(ArraySegment<byte> buffer)
        {
            try {
                ProtocolException error;
                try {
                    // A new frame header is read only after the previous frame is fully consumed;
                    // otherwise the read continues the current frame.
                    if (frameConsumed) {
                        uaayf frame = await fchnm.jpucs(ReadDataFrame(), false);
                        if (frame.vfzkm == qsxcr.gbhwj) {
                            object syncRoot = syncObject;
                            Monitor.Enter(syncRoot);
                            try {
                                // closeReceived and closeSignal are set under the lock before the
                                // close payload is processed.
                                closeReceived = true;
                                closeSignal.ejxjv(null);
                            }
                            finally {
                                Monitor.Exit(syncRoot);
                            }
                            return await fchnm.jpucs(ProcessClose(frame), false);
                        }
                        remainingPayload = frame.lkvry;
                        continuationExpected = !frame.psjlx;
                        appendDeflateTail = frame.psjlx;
                        if (frame.vfzkm != qsxcr.rqaoj)
                            receivingCompressed = frame.suuhb;
                    }
                    int received = 0;
                    if (!receivingCompressed) {
                        // Reads no more than the buffer holds; for example 100 bytes of room with
                        // 250 remaining reads 100 and leaves 150 for later calls.
                        int length = (int)Math.Min((long)buffer.Count, remainingPayload);
                        if (length > 0) {
                            urpyx<byte> target = new urpyx<byte>(buffer.Array, buffer.Offset, length);
                            received = await fchnm.jpucs(frameReader.zpjxs(target), false);
                            remainingPayload -= received;
                        }
                    }
                    else {
                        // Output the inflater still holds from an earlier call is copied out
                        // before more input is read.
                        if (inflater.ualfd == ftlsg.mvbfe)
                            received = Inflate(buffer.Array, buffer.Offset, buffer.Count);
                        while (inflater.ualfd == ftlsg.lzekd) {
                            if (inflateBuffer == null)
                                inflateBuffer = new byte[32768 + deflateTail.Length];
                            int read = 0;
                            int length = (int)Math.Min(32768L, remainingPayload);
                            if (length > 0) {
                                urpyx<byte> target = new urpyx<byte>(inflateBuffer, 0, length);
                                read = await fchnm.jpucs(frameReader.zpjxs(target), false);
                                remainingPayload -= read;
                            }
                            // After the final frame's payload is read in full, deflateTail is
                            // appended once to the inflater's input.
                            if (remainingPayload == 0 && appendDeflateTail) {
                                Array.Copy(deflateTail, 0, inflateBuffer, read, deflateTail.Length);
                                read += deflateTail.Length;
                                appendDeflateTail = false;
                            }
                            if (read > 0) {
                                inflater.mkzfk(inflateBuffer, 0, read, cgsny.Default);
                                received += Inflate(buffer.Array, buffer.Offset + received, buffer.Count - received);
                            }
                            // Stops once the frame's payload is all read; the loop also ends when
                            // the inflater leaves state lzekd, for example when the caller's
                            // buffer fills and output is still pending.
                            if (remainingPayload == 0)
                                break;
                        }
                    }
                    // The message ends only when this frame is fully consumed and was marked
                    // final.
                    bool endOfMessage = frameConsumed && !continuationExpected;
                    ValidateText(buffer, received, endOfMessage);
                    return new WebSocketReceiveResult(received, receivedMessageType, endOfMessage);
                }
                catch (ProtocolException ex) {
                    error = ex;
                }
                // After disposal a protocol error is reported as cancellation and no close frame
                // is attempted.
                if (disposed)
                    throw new OperationCanceledException("WebSocket operation has been canceled.");
                try {
                    // The error's status and message are sent in the close frame; a failure while
                    // sending is only logged so the original error is the one thrown.
                    await fchnm.xbnse(qqlgq((ushort)error.CloseStatus, error.Message), false);
                }
                catch (Exception ex) {
                    probh.xikof(logWriter, LogLevel.Verbose, "WebSocket", "Error occurred when gracefully closing connection after another error occurred: ", ex);
                }
                lvwox.vrmmz(error);
                throw error;
            }
            finally {
                object syncRoot = syncObject;
                Monitor.Enter(syncRoot);
                try {
                    receiving = false;
                }
                finally {
                    Monitor.Exit(syncRoot);
                }
            }
        }


        /// <summary>
        /// Copies inflater output into the buffer while room remains and output is pending,
        /// returning the byte count; in state vzrlx a nonzero aygts() result throws.
        /// </summary>
        private int Inflate(byte[] buffer, int offset, int count)
        {
            int result = 0;
            while (count > 0 && inflater.ualfd == ftlsg.mvbfe) {
                int num = inflater.emdnu(buffer, offset, count);
                offset += num;
                count -= num;
                result += num;
            }
            if (inflater.ualfd == ftlsg.vzrlx && inflater.aygts() != 0) {
                throw new WebSocketException(WebSocketError.Faulted, "Unexpected data appeared after end of compressed data.");
            }
            return result;
        }


        /// <summary>
        /// Loops until a data or close frame arrives, answering each ping with a pong and
        /// discarding each pong along the way.
        /// </summary>
        private async zeodo<uaayf> ReadDataFrame()
        {
            while (true) {
                uaayf frame = await fchnm.jpucs(frameReader.aqgcc(), false);
                switch (frame.vfzkm) {
                    case qsxcr.wontw:
                        // A new text or binary frame while a fragmented message is unfinished is a
                        // protocol error, as is a continuation with no message open.
                        if (continuationExpected)
                            throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Received text data while continuation expected.");
                        receivedMessageType = WebSocketMessageType.Text;
                        return frame;
                    case qsxcr.sblhf:
                        if (continuationExpected)
                            throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Received binary data while continuation expected.");
                        receivedMessageType = WebSocketMessageType.Binary;
                        return frame;
                    case qsxcr.rqaoj:
                        if (!continuationExpected)
                            throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Received unexpected continuation.");
                        return frame;
                    case qsxcr.gbhwj:
                        return frame;
                    case qsxcr.rphyi:
                        await fchnm.xbnse(ProcessPing(frame), false);
                        break;
                    case qsxcr.fzyus:
                        await fchnm.xbnse(ProcessPong(frame), false);
                        break;
                    default:
                        throw new ProtocolException(WebSocketCloseStatus.InvalidMessageType, "Unknown or unexpected message type.");
                }
            }
        }


        /// <summary>
        /// Stripped from the end of outgoing compressed messages in ixray and appended to incoming
        /// compressed messages in ReceiveCore.
        /// </summary>
        private static readonly byte[] deflateTail = new byte[] { 0, 0, 255, 255 };


        /// <summary>
        /// Only text messages are checked; each chunk goes to the shared validator, and the
        /// end-of-message call runs its final check.
        /// </summary>
        private void ValidateText(ArraySegment<byte> buffer, int count, bool endOfMessage)
        {
            if (receivedMessageType == WebSocketMessageType.Text) {
                ValidateUtf8(new urpyx<byte>(buffer.Array, buffer.Offset, count), endOfMessage);
            }
        }


        private void ValidateUtf8(urpyx<byte> data, bool endOfMessage)
        {
            bool flag = true;
            if (data.caprc > 0) {
                flag = utf8Validator.grzqz(data);
            }
            // The final check by ejyih runs only when the chunk itself passed and the message has
            // ended.
            if (flag & endOfMessage) {
                flag = utf8Validator.ejyih();
            }
            if (!flag) {
                throw new ProtocolException(WebSocketCloseStatus.InvalidPayloadData, "Received invalid UTF-8 data.");
            }
        }


        /// <summary>
        /// A one-byte payload is rejected; otherwise the first two bytes give the status, for
        /// example 0x03 and 0xE8 give 3 * 256 + 232 = 1000.
        /// </summary>
        private async zeodo<WebSocketReceiveResult> ProcessClose(uaayf frame)
        {
            receivedMessageType = WebSocketMessageType.Close;
            int length = frame.lkvry;
            string description = null;
            int status;
            if (length > 0) {
                if (length == 1)
                    throw new ProtocolException(WebSocketCloseStatus.ProtocolError, "Received invalid close frame.");
                byte[] payload = await fchnm.jpucs(frameReader.ijgpm(length), false);
                status = payload[0] * 256 + payload[1];
                if (payload.Length > 2) {
                    // gbpoe is called on the shared validator before the reason text is validated
                    // and decoded as UTF-8.
                    utf8Validator.gbpoe();
                    ValidateUtf8(vschb.vaslp<byte>(payload, 2), true);
                    description = EncodingTools.UTF8.GetString(payload, 2, payload.Length - 2);
                }
                // A status that puboc.aswvp rejects is replaced with 1002, and an empty payload
                // gives 1005.
                if (!puboc.aswvp(status))
                    status = 1002;
            }
            else {
                status = 1005;
            }
            // The result is kept in closeResult so pzuyw can return it after the receive
            // completes.
            closeResult = new WebSocketReceiveResult(0, WebSocketMessageType.Close, true, (WebSocketCloseStatus)status, description);
            return closeResult;
        }


        private async smsua ProcessPing(uaayf frame)
        {
            // The ping payload is read in full and sent back in the pong through SendPong, which
            // is skipped if the close frame was already sent.
            byte[] payload = await fchnm.jpucs(frameReader.ijgpm(frame.lkvry), false);
            await fchnm.xbnse(SendPong(payload), false);
        }


        private async smsua ProcessPong(uaayf frame)
        {
            await fchnm.jpucs(frameReader.ijgpm(frame.lkvry), false);
        }


        private smsua SendPing()
        {
            // Pings are sent as a final frame with an empty payload and no compressed flag.
            return frameWriter.ppgkr(qsxcr.rphyi, (urpyx<byte>)new ArraySegment<byte>(new byte[0]), true, false);
        }
    }
}
