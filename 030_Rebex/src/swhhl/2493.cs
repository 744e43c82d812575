/*
 * Implements the two sides of a Ymodem file transfer over a terminal byte stream: tkqmx receives
 * files and ynoon sends them. Each is a state machine derived from zonsp, and its aaheq override
 * advances the transfer through the shared jopqp state within the time budget set by xbbpv and
 * ueixq. Bytes are read from eqbct, control bytes and packets go out through fmnho, and qnuwf
 * parses or builds the packets. Every header, data, end-of-file, end-of-session and failure step
 * is reported to a handler, and the action the handler writes back decides whether to accept,
 * skip, defer or cancel. The rest is a 32-bit FNV-1a string hash plus enums and interfaces used
 * elsewhere.
 */
using System;

namespace swhhl
{
    /// <summary>
    /// Receiving side. It sends a start byte, waits for header packet 0, then writes numbered data
    /// packets to the stream the handler supplies. It repeats this for each file until a header
    /// with no file name ends the session.
    /// </summary>
    internal class tkqmx : zonsp
    {
        /// <summary>
        /// Limits how many start bytes and rejected end markers are tolerated before the first
        /// header arrives; it is only counted while fileCount is 0.
        /// </summary>
        private const int MaxStartAttempts = 10;
        protected readonly jqrrv ctkec;
        private readonly bool streaming;
        /// <summary>
        /// 'G' selects streaming mode, where SendAck drops acknowledgments of ordinary data
        /// packets; 'C' acknowledges every packet.
        /// </summary>
        private readonly byte startByte;
        /// <summary>
        /// Byte-sized, so it wraps from 255 to 0; it is set to 1 when a header is accepted.
        /// </summary>
        private byte expectedPacketNumber;
        /// <summary>
        /// Initial byte handed to the packet reader for the next header read. It starts as
        /// startByte, is cleared once a header packet has been read, and is set to 13 when a file
        /// ends.
        /// </summary>
        private byte? pendingByte;
        /// <summary>
        /// Shared with qnuwf.ejmpo through ref; once it reaches 2, ReceivePacket cancels the
        /// transfer.
        /// </summary>
        private int cancelCount;
        private int cancelState;
        /// <summary>
        /// In non-streaming mode the first end marker is NAKed and this flag is set; the second end
        /// marker is then accepted as the real end of file.
        /// </summary>
        private bool eotPending;
        /// <summary>
        /// Set when the handler defers the header event; the next aaheq call skips reading and
        /// raises the header event again for the packet still held in qnuwf.
        /// </summary>
        private bool headerDeferred;
        /// <summary>
        /// Set when packet 0 arrives while a second end marker was expected; the file is finished
        /// without reading, and that packet is left for the header state.
        /// </summary>
        private bool endOfFile;
        private int startAttempts;
        private string fileName;
        private long? fileLength;
        private DateTime? fileModified;
        private long fileBytes;
        /// <summary>
        /// Bytes the last written packet carried beyond what pktox wrote. They are written as byte
        /// 26 only when another in-order data packet follows, so the last packet's surplus never
        /// reaches the output.
        /// </summary>
        private int pendingPadding;
        private long totalBytes;
        private int fileCount;

        public tkqmx(coyfq mode, xssdi output, gchup input, jqrrv handler, jfwwb<Rebex.LogLevel, string> log, bool streaming, bool useTimeouts)
            : base(mode, output, input, log, useTimeouts)
        {
            ctkec = handler;
            this.streaming = streaming;
            // The start byte also becomes the first pendingByte, so the first header read starts
            // from it.
            startByte = (byte)(streaming ? 'G' : 'C');
            pendingByte = startByte;
        }

        protected override void xlnot(Exception error)
        {
            RaiseEvent(CreateEventArgs(gyyht.wuvlf, null, rhihc.skpda));
        }

        protected override void mivbr()
        {
            RaiseEvent(CreateEventArgs(gyyht.kqkwg, null, rhihc.skpda));
        }

        private void RaiseEvent(ldflj e)
        {
            // Every handler notification goes through the base class's ilpyp wrapper.
            ilpyp(() => ctkec.xsapk(e));
        }

        protected override void rqueh()
        {
            // After a cancel (jcaew) nothing is sent; otherwise fmnho.xglay is invoked.
            if (jcaew)
                return;
            fmnho.xglay();
        }

        /// <summary>
        /// Returns -1 when the input has ended (state is already ywlmf), 0 when the time budget ran
        /// out with nothing received, and 1 after any step that consumed a packet or finished. In
        /// the switch, break repeats the loop in the current state, and continue runs the newly set
        /// state in the same call.
        /// </summary>
        protected override int aaheq(int timeLeft)
        {
            while (true)
            {
                switch (jopqp)
                {
                    case zonsp.mulzq.gqgwn:
                        // Start attempts are only counted before the first file; for later files
                        // the start byte is repeated without limit.
                        if (fileCount == 0)
                        {
                            startAttempts++;
                            if (startAttempts > MaxStartAttempts)
                                throw new Rebex.TerminalEmulation.TerminalException(Rebex.TerminalEmulation.TerminalExceptionStatus.ProcessingError, uaoox.srcms("Sender didn’t start to send the file after {0} attempts.", MaxStartAttempts));
                        }

                        // After sending the start byte the loop moves straight on to waiting for
                        // the header in the same call.
                        fmnho.uemnp(startByte);
                        jopqp = zonsp.mulzq.fknkm;
                        continue;
                    case zonsp.mulzq.fknkm:
                        if (!headerDeferred)
                        {
                            // Waiting happens only when qnuwf.djzqs is false; otherwise reading
                            // starts at once.
                            if (!qnuwf.djzqs)
                            {
                                // The header wait is 2000 before the first file and 11000 between
                                // files. It is measured from fmnho.rtwlz, so it survives across
                                // calls even though this local is reset. Example: rtwlz set 2500
                                // ago with limit 2000 leaves headerTimeout at -500, so the state
                                // returns to gqgwn to resend the start byte. Without dbdkb the
                                // timeout never shrinks and no resend happens.
                                int headerTimeout = fileCount != 0 ? 11000 : 2000;
                                int headerReceived = WaitForData(ref timeLeft, ref headerTimeout);
                                if (headerReceived < 0)
                                    return -1;
                                if (ytwth)
                                    return 1;
                                if (headerReceived == 0)
                                {
                                    if (headerTimeout <= 0)
                                        jopqp = zonsp.mulzq.gqgwn;
                                    if (timeLeft > 0)
                                        break;
                                    return 0;
                                }
                            }

                            // False covers an incomplete packet, a cancel, or a special byte that
                            // ReceivePacket has already NAKed.
                            if (!ReceivePacket(pendingByte, false))
                                return 1;
                            pendingByte = null;
                            // The same qnuwf.aoaiw flag marks the end of file in the data state.
                            // Here, before the first file, it is NAKed and counted against the
                            // start attempts; later it is acknowledged.
                            if (qnuwf.aoaiw)
                            {
                                if (fileCount == 0)
                                {
                                    startAttempts++;
                                    if (startAttempts > MaxStartAttempts)
                                        throw new Rebex.TerminalEmulation.TerminalException(Rebex.TerminalEmulation.TerminalExceptionStatus.ProcessingError, uaoox.srcms("Sender didn’t start to send the file after {0} attempts.", MaxStartAttempts));
                                    SendNak();
                                    return 1;
                                }

                                Acknowledge();
                                return 1;
                            }

                            // A header must be packet 0. Another number is NAKed for a resend if
                            // qnuwf.anmgr() accepts the packet; otherwise the transfer fails.
                            if (qnuwf.elitg != 0)
                            {
                                if (!qnuwf.anmgr())
                                    throw new Rebex.TerminalEmulation.TerminalException(Rebex.TerminalEmulation.TerminalExceptionStatus.ProcessingError, uaoox.srcms("Invalid packet number received (expected 0x00, received 0x{0:X2}).", qnuwf.elitg));
                                SendNak();
                                return 1;
                            }

                            // File name, length and modification time come from the header, and
                            // the per-file counters restart.
                            qnuwf.chnwo(out fileName, out fileLength, out fileModified);
                            fileBytes = 0L;
                            pendingPadding = 0;
                            // A header without a file name ends the session. It is acknowledged,
                            // bytes left in qnuwf are handed back through esyfp, the state becomes
                            // final, and the end-of-session event is raised.
                            if (fileName == null)
                            {
                                Acknowledge();
                                int putBack = qnuwf.esyfp(eqbct);
                                whhwp(Rebex.LogLevel.Verbose, uaoox.srcms("Put back {0} byte(s).", putBack));
                                jopqp = zonsp.mulzq.ywlmf;
                                RaiseEvent(CreateEventArgs(gyyht.ngibb, null, rhihc.skpda));
                                return 1;
                            }
                        }

                        if (ytwth)
                            return 1;
                        // The event starts with action efbsu, which the switch below treats as
                        // cancel, so the handler must set skpda to accept the file.
                        ldflj headerArgs = CreateEventArgs(gyyht.fsevh, qnuwf, rhihc.efbsu);
                        try
                        {
                            RaiseEvent(headerArgs);
                            if (ytwth)
                            {
                                return 1;
                            }
                        }
                        catch
                        {
                            // If the handler throws, the stream it supplied is still recorded in
                            // pnnhj and kscut before the exception propagates.
                            pnnhj = headerArgs.dslqn;
                            kscut = headerArgs.wfxbh;
                            throw;
                        }
                        headerDeferred = headerArgs.pdcyv;
                        // A deferred header is neither acknowledged nor consumed; see
                        // headerDeferred.
                        if (headerDeferred)
                            return 1;
                        switch (headerArgs.pgmkv)
                        {
                            default:
                                throw new InvalidOperationException("Invalid action.");
                            case rhihc.efbsu:
                                ytwth = true;
                                return 1;
                            // Accepting stores the output stream, acknowledges the header, expects
                            // packet 1 and sends the start byte again before data begins.
                            case rhihc.skpda:
                                pnnhj = headerArgs.dslqn;
                                kscut = headerArgs.wfxbh;
                                Acknowledge();
                                expectedPacketNumber = 1;
                                fmnho.uemnp(startByte);
                                jopqp = zonsp.mulzq.wvujt;
                                return 1;
                        }
                    case zonsp.mulzq.wvujt:
                        // When endOfFile is already set, a header packet is waiting in qnuwf, so
                        // no new packet is read.
                        if (!endOfFile)
                        {
                            if (!qnuwf.djzqs)
                            {
                                int dataTimeout = 11000;
                                int dataReceived = WaitForData(ref timeLeft, ref dataTimeout);
                                if (dataReceived < 0)
                                    return -1;
                                if (ytwth)
                                    return 1;
                                if (dataReceived == 0)
                                {
                                    if (dataTimeout <= 0)
                                        SendNak();
                                    if (timeLeft > 0)
                                        break;
                                    return 0;
                                }
                            }

                            // In streaming mode the packet reader gets a single attempt (see
                            // ReceivePacket).
                            if (!ReceivePacket(null, streaming))
                                return 1;
                        }

                        if (!endOfFile && !qnuwf.aoaiw)
                        {
                            // An in-order packet is acknowledged (in non-streaming mode), any
                            // padding held back from the previous packet is written, and then this
                            // payload is written and counted.
                            if (qnuwf.elitg == expectedPacketNumber)
                            {
                                SendAck(false);
                                expectedPacketNumber++;
                                if (pendingPadding > 0)
                                {
                                    WritePendingPadding();
                                    fileBytes += pendingPadding;
                                    totalBytes += pendingPadding;
                                }

                                int written = qnuwf.pktox(pnnhj, qnuwf.yjvtl, qnuwf.mtxvs);
                                fileBytes += written;
                                totalBytes += written;
                                pendingPadding = qnuwf.mtxvs - written;
                                qnuwf.xeeoy();
                                ldflj dataArgs = CreateEventArgs(gyyht.jaehj, null, rhihc.skpda);
                                RaiseEvent(dataArgs);
                                switch (dataArgs.pgmkv)
                                {
                                    default:
                                        throw new InvalidOperationException("Invalid action.");
                                    case rhihc.efbsu:
                                        ytwth = true;
                                        return 1;
                                    case rhihc.skpda:
                                        return 1;
                                }
                            }

                            // The cast handles wraparound, so expected 0 matches packet 255. A
                            // repeat of the previous packet is acknowledged again. With fileBytes
                            // still 0 it is a repeated header (expected 1, got 0), so the start
                            // byte is resent too.
                            if (qnuwf.elitg == (byte)(expectedPacketNumber - 1))
                            {
                                Acknowledge();
                                if (fileBytes == 0)
                                    fmnho.uemnp(startByte);
                                return 1;
                            }

                            // Packet 0 arriving while the second end marker is awaited means the
                            // sender has moved on to the next header, so the current file ends
                            // here.
                            if (qnuwf.elitg == 0 && eotPending)
                            {
                                endOfFile = true;
                                break;
                            }

                            if (!qnuwf.anmgr())
                                throw new Rebex.TerminalEmulation.TerminalException(Rebex.TerminalEmulation.TerminalExceptionStatus.ProcessingError, uaoox.xvlpx("Invalid packet number received (expected 0x{0:X2}, received 0x{1:X2}).", expectedPacketNumber, qnuwf.elitg));
                            SendNak();
                            return 1;
                        }

                        // Non-streaming receivers NAK the first end marker and accept only the
                        // second; streaming accepts the first.
                        if (!streaming)
                        {
                            if (!eotPending)
                            {
                                eotPending = true;
                                SendNak();
                                return 1;
                            }

                            eotPending = false;
                        }

                        // In the endOfFile case no acknowledgment is sent, because the waiting
                        // packet 0 is handled by the header state.
                        wgspq();
                        fileCount++;
                        if (!endOfFile)
                            Acknowledge();
                        ldflj endArgs = CreateEventArgs(gyyht.zrksm, null, rhihc.skpda);
                        RaiseEvent(endArgs);
                        switch (endArgs.pgmkv)
                        {
                            default:
                                throw new InvalidOperationException("Invalid action.");
                            case rhihc.efbsu:
                                ytwth = true;
                                return 1;
                            case rhihc.skpda:
                                if (ytwth)
                                    return 1;
                                // The held packet 0 is processed at once in the header state
                                // without sending a start byte.
                                if (endOfFile)
                                {
                                    endOfFile = false;
                                    jopqp = zonsp.mulzq.fknkm;
                                    continue;
                                }

                                // After a normal end of file, the start byte is sent again, and 13
                                // becomes the initial byte for the next header read.
                                pendingByte = 13;
                                jopqp = zonsp.mulzq.gqgwn;
                                return 1;
                        }
                    case zonsp.mulzq.ywlmf:
                        return 1;
                    default:
                        throw new InvalidOperationException("Invalid state.");
                }
            }
        }

        /// <summary>
        /// Returns true when qnuwf holds a packet for aaheq to inspect. When singleAttempt is false
        /// and the packet is not yet complete and valid, it keeps resetting qnuwf and rereading
        /// while input is immediately available. A special byte left at the end is NAKed and
        /// reported as false.
        /// </summary>
        private bool ReceivePacket(byte? initialByte, bool singleAttempt)
        {
            bool special;
            while (true)
            {
                if (!qnuwf.gafqg(eqbct, initialByte, out special))
                    return false;
                // Special bytes are passed to qnuwf.ejmpo. When that reports a cancel sequence,
                // the packet is dropped, and the transfer is cancelled on the second count.
                if (special && qnuwf.ejmpo(ref cancelCount, ref cancelState))
                {
                    if (cancelCount >= 2)
                    {
                        jcaew = true;
                        ytwth = true;
                        // Bytes already read past the cancel are handed back to eqbct.
                        int putBack = qnuwf.esyfp(eqbct);
                        whhwp(Rebex.LogLevel.Verbose, uaoox.srcms("Put back {0} byte(s).", putBack));
                    }

                    qnuwf.xeeoy();
                    return false;
                }

                // Any non-cancel packet breaks a run of cancel bytes.
                cancelCount = 0;
                if (singleAttempt)
                    break;
                if (!special && qnuwf.hfuwq)
                    return true;
                // The loop stops when qnuwf has nothing pending and no input arrives within the
                // shortest poll.
                if (!qnuwf.djzqs && eqbct.mpqpv(1) <= 0)
                    break;
                qnuwf.xeeoy();
            }

            if (special)
            {
                SendNak();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Polls eqbct for at most the smaller of 100, timeLeft and what is left of timeout, scaled
        /// by 1000, or for 1 when either budget is spent. Example: timeLeft 40 and 500 remaining
        /// give 40000. With no data and dbdkb set, timeout is reduced by the time since
        /// fmnho.rtwlz. timeLeft is always recomputed from xbbpv and ueixq.
        /// </summary>
        private int WaitForData(ref int timeLeft, ref int timeout)
        {
            int pollTimeout;
            if (dbdkb)
            {
                int remaining = timeout - (Environment.TickCount - fmnho.rtwlz);
                pollTimeout = (timeLeft <= 0 || remaining <= 0) ? 1 : Math.Min(100, Math.Min(timeLeft, remaining)) * 1000;
            }
            else
            {
                pollTimeout = (timeLeft <= 0) ? 1 : Math.Min(100, timeLeft) * 1000;
            }

            int available = eqbct.mpqpv(pollTimeout);
            if (available < 0)
            {
                // A negative count means the input has ended, so the machine moves to its final
                // state.
                jopqp = zonsp.mulzq.ywlmf;
                return -1;
            }

            if (available == 0 && dbdkb)
                timeout -= Environment.TickCount - fmnho.rtwlz;
            timeLeft = xbbpv - (Environment.TickCount - ueixq);
            return available;
        }

        private ldflj CreateEventArgs(gyyht kind, qdchq packet, rhihc action)
        {
            // Snapshots the current file details and counters into the event arguments.
            return new ldflj(kind, packet, fileName, fileLength, fileModified, action, fileBytes, totalBytes, fileCount);
        }

        private void WritePendingPadding()
        {
            // Fills the held-back surplus with byte 26 and writes it to the output stream before
            // the next payload.
            byte[] padding = new byte[pendingPadding];
            tnpod.fyval(padding, 0, pendingPadding, (byte)26);
            pnnhj.Write(padding, 0, pendingPadding);
        }

        /// <summary>
        /// Clears the current packet in qnuwf, then acknowledges.
        /// </summary>
        private void Acknowledge()
        {
            SendAck(true);
        }

        private void SendAck(bool reset)
        {
            if (reset)
                qnuwf.xeeoy();
            // In streaming mode byte 6 is sent only when qnuwf.aoaiw is set at this point, which
            // is checked after any reset.
            if (!streaming || qnuwf.aoaiw)
                fmnho.uemnp(6);
        }

        private void SendNak()
        {
            // Clears the current packet before sending byte 21, so the next read starts fresh.
            qnuwf.xeeoy();
            fmnho.uemnp(21);
        }
    }

    /// <summary>
    /// Sending side. It waits for the receiver's start byte, whose value decides streaming mode. It
    /// then sends a header, waits for its ACK and a second start byte, and sends data packets and
    /// EOT from the handler's stream. An empty header ends the session.
    /// </summary>
    internal class ynoon : zonsp
    {
        /// <summary>
        /// Consecutive unanswered header or data packets allowed before the transfer fails.
        /// </summary>
        private const int MaxAckAttempts = 10;
        /// <summary>
        /// Resends of the final empty header allowed before failing.
        /// </summary>
        private const int MaxFinishAttempts = 15;
        /// <summary>
        /// rqueh gives up after this long without progress from aaheq.
        /// </summary>
        private const int FinishTimeout = 5500;
        /// <summary>
        /// Silence from the receiver this long after fmnho.rtwlz counts as a timeout that triggers
        /// a resend.
        /// </summary>
        private const int ReceiverTimeout = 9000;
        protected readonly dbntd kexvd;
        private readonly bool useLargeBlocks;
        /// <summary>
        /// Holds the receiver's latest replies. A nonzero responseLength means bytes are kept for
        /// the next read, for example a start byte that came right after an ACK.
        /// </summary>
        private readonly byte[] responseBuffer;
        private int responseLength;
        private int finishAttempts;
        private int ackAttempts;
        /// <summary>
        /// Set from the receiver's start byte ('G' true, 'C' false). When true, data packets are
        /// sent without waiting for ACKs.
        /// </summary>
        private bool streaming;
        private int cancelCount;
        /// <summary>
        /// Byte-sized packet counter, reset to 1 for each file; it wraps after 255.
        /// </summary>
        private byte packetNumber;
        private bool lastPacketSent;
        private bool eotSent;
        private string fileName;
        private long? fileLength;
        private DateTime? fileModified;
        private long fileBytes;
        private long totalBytes;
        private int fileCount;

        public ynoon(coyfq mode, xssdi output, gchup input, dbntd handler, jfwwb<Rebex.LogLevel, string> log, bool useLargeBlocks, bool useTimeouts)
            : base(mode, output, input, log, useTimeouts)
        {
            kexvd = handler;
            this.useLargeBlocks = useLargeBlocks;
            responseBuffer = new byte[1024];
        }

        protected override void xlnot(Exception error)
        {
            RaiseEvent(CreateEventArgs(gyyht.wuvlf, qscqf.ywytz));
        }

        protected override void mivbr()
        {
            RaiseEvent(CreateEventArgs(gyyht.kqkwg, qscqf.ywytz));
        }

        private void RaiseEvent(gqtsr e)
        {
            ilpyp(() => kexvd.ihnnc(e));
        }

        protected override void rqueh()
        {
            // Drives aaheq in 1000 slices until the transfer finishes or is cancelled. Slices with
            // a nonzero result refresh lastActivity. Once more than 5500 passes without progress,
            // fmnho.xglay is invoked and the loop stops.
            int lastActivity = Environment.TickCount;
            while (!jcaew && jopqp != zonsp.mulzq.ywlmf)
            {
                ueixq = Environment.TickCount;
                xbbpv = 1000;
                if (aaheq(xbbpv) == 0)
                {
                    if (Environment.TickCount - lastActivity > FinishTimeout)
                    {
                        fmnho.xglay();
                        break;
                    }
                }
                else
                {
                    lastActivity = Environment.TickCount;
                }
            }
        }

        /// <summary>
        /// Result codes match the receiver: -1 means the input has ended, 0 means the budget is
        /// spent, and 1 means progress. States are gqgwn (await start byte), fknkm (await header
        /// ACK), ceejh (await start byte after header), wvujt (send data), svnrb (await data or EOT
        /// ACK) and ywlmf (done).
        /// </summary>
        protected override int aaheq(int timeLeft)
        {
            while (true)
            {
                int result;
                bool timedOut;
                gqtsr args;
                switch (jopqp)
                {
                    case zonsp.mulzq.ywlmf:
                        return 1;
                    case zonsp.mulzq.gqgwn:
                        result = WaitForStart(ref timeLeft, out timedOut);
                        if (result < 0)
                            return -1;
                        if (jcaew)
                            return 1;
                        if (result == 0)
                        {
                            if (timeLeft <= 0)
                                return 0;
                            // A start-byte wait that times out after at least one file resends the
                            // packet qnuwf still holds from the previous file.
                            if (timedOut && fileCount > 0)
                                qnuwf.xkuze(fmnho);
                            break;
                        }

                        // File details are cleared before the header event, so the handler sees no
                        // file yet.
                        fileName = null;
                        fileLength = null;
                        fileModified = null;
                        fileBytes = 0L;
                        bool skipFile;
                        // Once cancelled, no event is raised and an empty header ends the session.
                        if (ytwth)
                        {
                            skipFile = true;
                            args = null;
                        }
                        else
                        {
                            // The default action xncpb cancels. ywytz sends the file the handler
                            // describes, and isidv ends the session with an empty header.
                            args = CreateEventArgs(gyyht.fsevh, qscqf.xncpb);
                            try
                            {
                                RaiseEvent(args);
                                if (ytwth)
                                {
                                    return 1;
                                }
                            }
                            catch
                            {
                                // If the handler throws, the stream it supplied is still recorded
                                // before the exception propagates.
                                pnnhj = args.ugrxa;
                                kscut = args.puyeb;
                                throw;
                            }

                            switch (args.bylze)
                            {
                                default:
                                    throw new InvalidOperationException("Invalid action.");
                                case qscqf.xncpb:
                                    ytwth = true;
                                    skipFile = true;
                                    break;
                                case qscqf.ywytz:
                                    skipFile = false;
                                    break;
                                case qscqf.isidv:
                                    skipFile = true;
                                    break;
                            }
                        }

                        if (skipFile || ytwth)
                        {
                            // A null pnnhj marks this header as the session-ending empty one;
                            // later states test pnnhj for this.
                            pnnhj = null;
                            fileName = null;
                            fileLength = null;
                            fileModified = null;
                            qnuwf.uwdrm();
                        }
                        else
                        {
                            pnnhj = args.ugrxa;
                            kscut = args.puyeb;
                            fileName = args.kedmc;
                            fileLength = args.zhrrt;
                            fileModified = args.aiyrn;
                            qnuwf.rswxo(fileName, fileLength, fileModified);
                        }

                        // Data numbering restarts at 1, and the header packet goes out as packet
                        // 0.
                        packetNumber = 1;
                        qnuwf.xkuze(fmnho);
                        jopqp = zonsp.mulzq.fknkm;
                        break;
                    case zonsp.mulzq.fknkm:
                        // The final empty header uses endOfSession matching, and a trailing byte
                        // after its ACK may be kept.
                        result = WaitForAck(ref timeLeft, out timedOut, true, pnnhj == null);
                        if (result < 0)
                        {
                            // Input ending while the final empty header is unanswered still counts
                            // as a finished session.
                            if (pnnhj == null)
                            {
                                jopqp = zonsp.mulzq.ywlmf;
                                if (!ytwth)
                                    RaiseEvent(CreateEventArgs(gyyht.ngibb, qscqf.isidv));
                            }

                            return -1;
                        }

                        if (jcaew)
                            return 1;
                        if (result == 0)
                        {
                            if (timeLeft <= 0)
                                return 0;
                            if (!timedOut)
                                break;
                            // Only resends of the final empty header are limited by
                            // MaxFinishAttempts; ordinary headers are resent here without a count.
                            if (pnnhj == null)
                            {
                                finishAttempts++;
                                if (finishAttempts >= MaxFinishAttempts)
                                    throw new Rebex.TerminalEmulation.TerminalException(Rebex.TerminalEmulation.TerminalExceptionStatus.ProcessingError, uaoox.srcms("Receiver didn’t finish the Ymodem transfer after {0} attempts.", MaxFinishAttempts));
                            }

                            qnuwf.xkuze(fmnho);
                            break;
                        }

                        if (pnnhj == null)
                        {
                            jopqp = zonsp.mulzq.ywlmf;
                            if (!ytwth)
                                RaiseEvent(CreateEventArgs(gyyht.ngibb, qscqf.isidv));
                        }
                        else
                        {
                            jopqp = zonsp.mulzq.ceejh;
                        }

                        return 1;
                    case zonsp.mulzq.ceejh:
                        // After the header ACK the receiver must send a start byte again. Missing
                        // it counts against ackAttempts, resends the header and waits for its ACK
                        // once more.
                        result = WaitForStart(ref timeLeft, out timedOut);
                        if (result < 0)
                            return -1;
                        if (jcaew)
                            return 1;
                        if (result == 0)
                        {
                            if (timeLeft <= 0)
                                return 0;
                            if (!timedOut)
                                break;
                            ackAttempts++;
                            if (ackAttempts >= MaxAckAttempts)
                                throw new Rebex.TerminalEmulation.TerminalException(Rebex.TerminalEmulation.TerminalExceptionStatus.ProcessingError, uaoox.srcms("Receiver didn’t ACKed the Ymodem packet for {0} consecutive attempts.", MaxAckAttempts));
                            qnuwf.xkuze(fmnho);
                            jopqp = zonsp.mulzq.fknkm;
                            break;
                        }

                        ackAttempts = 0;
                        jopqp = zonsp.mulzq.wvujt;
                        return 1;
                    case zonsp.mulzq.wvujt:
                        // Reads and sends the next block from the stream. lastPacketSent reports
                        // that the stream is exhausted, and the byte counters grow by the payload
                        // size.
                        int sent = qnuwf.ooqko(pnnhj, packetNumber++, useLargeBlocks, out lastPacketSent);
                        fileBytes += sent;
                        totalBytes += sent;
                        // A cancel during data sends EOT right away instead of further data.
                        if (ytwth && !lastPacketSent)
                        {
                            wgspq();
                            lastPacketSent = true;
                            qnuwf.hkjdq();
                            qnuwf.xkuze(fmnho);
                            eotSent = true;
                            jopqp = zonsp.mulzq.svnrb;
                        }
                        else
                        {
                            // The data event is raised after each packet; xncpb requests a cancel.
                            if (lastPacketSent)
                                wgspq();
                            qnuwf.xkuze(fmnho);
                            jopqp = zonsp.mulzq.svnrb;
                            args = CreateEventArgs(gyyht.jaehj, qscqf.ywytz);
                            RaiseEvent(args);
                            switch (args.bylze)
                            {
                                default:
                                    throw new InvalidOperationException("Invalid action.");
                                case qscqf.xncpb:
                                    ytwth = true;
                                    return 1;
                                case qscqf.ywytz:
                                    break;
                            }
                        }

                        return 1;
                    case zonsp.mulzq.svnrb:
                        // A trailing byte is only kept after the ACK of EOT, since a start byte
                        // for the next header may follow it.
                        result = WaitForAck(ref timeLeft, out timedOut, eotSent, false);
                        if (result < 0)
                            return -1;
                        if (jcaew)
                            return 1;
                        if (result == 0)
                        {
                            if (timeLeft <= 0)
                                return 0;
                            if (timedOut)
                            {
                                ackAttempts++;
                                if (ackAttempts >= MaxAckAttempts)
                                    throw new Rebex.TerminalEmulation.TerminalException(Rebex.TerminalEmulation.TerminalExceptionStatus.ProcessingError, uaoox.srcms("Receiver didn’t ACKed the Ymodem packet for {0} consecutive attempts.", MaxAckAttempts));
                                qnuwf.xkuze(fmnho);
                            }

                            break;
                        }

                        ackAttempts = 0;
                        // Each ACK leads to the next data packet, then to EOT once the stream is
                        // exhausted, and after the EOT's ACK to the end of the file.
                        if (!lastPacketSent)
                        {
                            jopqp = zonsp.mulzq.wvujt;
                            return 1;
                        }

                        if (!eotSent)
                        {
                            qnuwf.hkjdq();
                            qnuwf.xkuze(fmnho);
                            eotSent = true;
                            return 1;
                        }

                        // The next file starts again by waiting for a start byte, which the
                        // receiver sends after acknowledging EOT.
                        fileCount++;
                        eotSent = false;
                        jopqp = zonsp.mulzq.gqgwn;
                        if (ytwth)
                            return 1;
                        args = CreateEventArgs(gyyht.zrksm, qscqf.ywytz);
                        RaiseEvent(args);
                        switch (args.bylze)
                        {
                            default:
                                throw new InvalidOperationException("Invalid action.");
                            case qscqf.xncpb:
                                ytwth = true;
                                return 1;
                            case qscqf.ywytz:
                                return 1;
                        }
                    default:
                        throw new InvalidOperationException("Invalid state.");
                }
            }
        }

        private int WaitForAck(ref int timeLeft, out bool timedOut, bool allowTrailingByte, bool endOfSession)
        {
            // In streaming mode every data packet counts as acknowledged without reading anything;
            // only EOT waits for a real reply.
            if (streaming && !eotSent)
            {
                timedOut = false;
                return 1;
            }

            int length = ReadResponse(ref timeLeft, out timedOut);
            if (length <= 0)
            {
                return length;
            }

            responseLength = 0;
            if (endOfSession)
            {
                // For the final empty header, bytes 6, 1, 7 or 255 in the first position count as
                // acceptance, and so does 242 in knejf mode. Further 242 bytes are then skipped in
                // knejf mode, and any remaining bytes are passed to eqbct.xdgzm.
                if (responseBuffer[0] == 6 || responseBuffer[0] == 1 || responseBuffer[0] == 7 || responseBuffer[0] == 255 || (zdyvz == coyfq.knejf && responseBuffer[0] == 242))
                {
                    length--;
                    int offset = 1;
                    if (zdyvz == coyfq.knejf)
                    {
                        while (length > 0 && offset < responseBuffer.Length && responseBuffer[offset] == 242)
                        {
                            offset++;
                            length--;
                        }
                    }

                    if (length > 0)
                    {
                        eqbct.xdgzm(responseBuffer, offset, length);
                    }

                    return 1;
                }
            }

            // Only the last byte received counts, so earlier noise is ignored.
            if (responseBuffer[length - 1] == 6)
                return 1;
            // Example: a reply of 6 followed by 'C' acknowledges, and the 'C' is kept in
            // responseBuffer[0] with responseLength 1 so the next WaitForStart reads it without
            // waiting.
            if (allowTrailingByte && length >= 2 && responseBuffer[length - 2] == 6)
            {
                responseBuffer[0] = responseBuffer[length - 1];
                responseLength = 1;
                return 1;
            }

            // Any other reply is treated like a timeout, which makes the caller resend and count
            // an attempt.
            timedOut = true;
            return 0;
        }

        private int WaitForStart(ref int timeLeft, out bool timedOut)
        {
            int length = ReadResponse(ref timeLeft, out timedOut);
            if (length <= 0)
            {
                return length;
            }

            responseLength = 0;
            // Only the last byte read decides the mode; anything other than 'C' or 'G' is treated
            // like a timeout.
            switch (responseBuffer[length - 1])
            {
                case (byte)'C':
                    streaming = false;
                    break;
                case (byte)'G':
                    streaming = true;
                    break;
                default:
                    timedOut = true;
                    return 0;
            }

            return 1;
        }

        /// <summary>
        /// Returns the number of reply bytes in responseBuffer, 0 on timeout, budget end or cancel,
        /// and -1 when the input has ended. With no held bytes it waits for input; with held bytes
        /// it only checks for more without waiting.
        /// </summary>
        private int ReadResponse(ref int timeLeft, out bool timedOut)
        {
            if (responseLength == 0)
            {
                int available;
                while (true)
                {
                    available = WaitForData(ref timeLeft, out timedOut);
                    if (available < 0)
                    {
                        return -1;
                    }

                    if (available != 0)
                        break;
                    if (timeLeft <= 0 || timedOut)
                    {
                        return 0;
                    }
                }

                responseLength = eqbct.wbxgl(responseBuffer, 0, responseBuffer.Length);
                // Only bytes newly added to the buffer are scanned for the cancel sequence.
                CheckCancel(responseLength);
            }
            else
            {
                timedOut = false;
                int available = eqbct.mpqpv(1);
                if (available < 0)
                {
                    return -1;
                }

                if (available == 0)
                {
                    return responseLength;
                }

                if (responseLength < responseBuffer.Length)
                {
                    int read = eqbct.wbxgl(responseBuffer, responseLength, responseBuffer.Length - responseLength);
                    if (read > 0)
                    {
                        responseLength += read;
                        CheckCancel(read);
                    }
                }
            }

            if (jcaew)
            {
                return 0;
            }

            // While the buffer is full and input keeps coming, the last two bytes move to the
            // front and the rest is refilled. This keeps the tail that WaitForAck inspects at
            // length-1 and length-2.
            while (responseLength == responseBuffer.Length)
            {
                if (eqbct.mpqpv(1) <= 0)
                    break;
                Buffer.BlockCopy(responseBuffer, responseBuffer.Length - 2, responseBuffer, 0, 2);
                int read = eqbct.wbxgl(responseBuffer, 2, responseBuffer.Length - 2);
                if (read > 0)
                {
                    responseLength = 2 + read;
                    CheckCancel(read);
                    if (jcaew)
                    {
                        return 0;
                    }
                }
            }

            return responseLength;
        }

        /// <summary>
        /// Scans the newest count bytes for byte 24. Two in a row cancel the transfer. Because
        /// cancelCount persists, a run can span reads: one read ending in 24 followed by one
        /// starting with 24 cancels. Any other byte resets the run.
        /// </summary>
        private void CheckCancel(int count)
        {
            for (int i = Math.Max(0, responseLength - count); i < responseLength; i++)
            {
                if (responseBuffer[i] == 24)
                {
                    cancelCount++;
                    if (cancelCount >= 2)
                    {
                        jcaew = true;
                        ytwth = true;
                        break;
                    }
                }
                else
                    cancelCount = 0;
            }
        }

        /// <summary>
        /// Like the receiver's poll, but the limit is the fixed ReceiverTimeout measured from
        /// fmnho.rtwlz. timedOut is set only when nothing arrived, dbdkb is set and that limit has
        /// passed.
        /// </summary>
        private int WaitForData(ref int timeLeft, out bool timedOut)
        {
            timedOut = false;
            int pollTimeout;
            if (dbdkb)
            {
                int remaining = ReceiverTimeout - (Environment.TickCount - fmnho.rtwlz);
                pollTimeout = (timeLeft <= 0 || remaining <= 0) ? 1 : Math.Min(100, Math.Min(timeLeft, remaining)) * 1000;
            }
            else
            {
                pollTimeout = (timeLeft <= 0) ? 1 : Math.Min(100, timeLeft) * 1000;
            }

            int available = eqbct.mpqpv(pollTimeout);
            if (available < 0)
            {
                jopqp = zonsp.mulzq.ywlmf;
                return -1;
            }

            if (available == 0 && dbdkb)
            {
                timedOut = Environment.TickCount - fmnho.rtwlz >= ReceiverTimeout;
            }

            timeLeft = xbbpv - (Environment.TickCount - ueixq);
            return available;
        }

        private gqtsr CreateEventArgs(gyyht kind, qscqf action)
        {
            return new gqtsr(kind, fileName, fileLength, fileModified, action, fileBytes, totalBytes, fileCount);
        }
    }

    /// <summary>
    /// Computes a 32-bit FNV-1a hash over the string's UTF-16 code units; null yields 0.
    /// </summary>
    internal sealed class fiwlp
    {
        internal static uint iwqmm(string value)
        {
            uint hash = default(uint);
            if (value != null)
            {
                hash = 2166136261u;
                for (int i = 0; i < value.Length; i++)
                {
                    // Each whole 16-bit char is XORed in rather than separate bytes, and the
                    // product wraps modulo 2^32 under the default unchecked arithmetic.
                    hash = (value[i] ^ hash) * 16777619u;
                }
            }

            return hash;
        }
    }

    /// <summary>
    /// Numbering starts at 1, so default(akfmu) matches no named member.
    /// </summary>
    internal enum akfmu
    {
        svhbn = 1,
        dthde,
        eoibr,
        rbqnx,
        uxdkg,
        fmjgs,
        mxsmr,
        jkeuq,
        wgjqx,
        jwwjm,
        qphpr,
        yrubo,
        zrxok,
        alpqy,
        vzkfk,
        ygvhl,
        xpwob,
        rshcf,
        uiphg
    }

    internal interface calya
    {
        coyfq xmmjz { get; }
        bool rcrem { get; set; }
    }

    /// <summary>
    /// Values are distinct powers of two except the zero vfifi, so members can be combined bitwise.
    /// </summary>
    internal enum cdkbp
    {
        vfifi = 0x0000,
        ahylj = 0x0001,
        yodyu = 0x0002,
        skwzh = 0x0004,
        jppcr = 0x0008,
        oilbv = 0x0010,
        mytmm = 0x0020
    }

    /// <summary>
    /// ynoon compares its base's zdyvz with knejf to decide whether byte 242 is accepted and
    /// skipped at the end of a session.
    /// </summary>
    internal enum coyfq
    {
        niuud,
        sambk,
        knejf
    }

    /// <summary>
    /// Handler for the sender's events; ynoon calls ihnnc through the base's ilpyp wrapper.
    /// </summary>
    internal interface dbntd
    {
        void ihnnc(gqtsr e);
    }

    internal enum dksnd
    {
        oyiyo = 1,
        euffy,
        webbe,
        ukbso,
        jggxe
    }

    internal static class dutxu
    {
        /// <summary>
        /// onugk and zceta both hold PromptDetectionMode value 2, while qferu is Auto.
        /// </summary>
        public const Rebex.TerminalEmulation.PromptDetectionMode onugk = (Rebex.TerminalEmulation.PromptDetectionMode)2;
        public const Rebex.TerminalEmulation.PromptDetectionMode qferu = Rebex.TerminalEmulation.PromptDetectionMode.Auto;
        public const Rebex.TerminalEmulation.PromptDetectionMode zceta = (Rebex.TerminalEmulation.PromptDetectionMode)2;
    }

    internal interface efacs
    {
        void qmvmx(int x, int y, int width, int height, int flags);
    }

    internal enum etdpt
    {
        ixyby
    }

    internal enum ezsrz
    {
        dwqcd,
        rkfss
    }

    internal interface fgqin
    {
        tokbh iosny { get; }
        int dcynm { get; set; }
        int esjrc { get; set; }
        Rebex.TerminalEmulation.ConsoleUnderline vmsrr { get; set; }
        otkfd igecu { get; set; }
        xnhav kjzmb { get; set; }
        bool tfgcg { get; set; }
        bool kxmch { get; set; }
        srpsl lxqea { get; set; }
        int ihkms { get; }
        int pvblo { get; }
        int mqcat { get; }
        int pxies { get; }
        int afciy { get; }
        int xipss { get; }
        int wuuff { get; }
        void qbohf(int x, int y);
        void amqzz(int x, int y);
        void hdamy(mxwbv item);
        void wqbrq(int left, int top, int width, int height);
        void tstcl(int sourceLeft, int sourceTop, int width, int height, int targetLeft, int targetTop);
        void duktr(vxodh value);
        void qdati(tokbh screen, bool value);
        void gqbbb(Rebex.TerminalEmulation.ActionRequestEventArgs e);
        void szlfm(dksnd value);
    }

    /// <summary>
    /// Input side used by both transfer classes.
    /// </summary>
    internal interface gchup
    {
        bool zqece { get; }
        bool nsrgg { get; }
        int khvyr { get; }
        /// <summary>
        /// Callers treat a negative result as end of input, 0 as nothing available within the
        /// timeout, and a positive result as data ready.
        /// </summary>
        int mpqpv(int timeout);
        /// <summary>
        /// Callers use the return value as the number of bytes actually placed in buffer.
        /// </summary>
        int wbxgl(byte[] buffer, int offset, int count);
        /// <summary>
        /// ynoon passes the bytes that followed the final acknowledgment here.
        /// </summary>
        void xdgzm(byte[] buffer, int offset, int count);
        bool cprug(out char value, out int count);
        int? fbzvq { get; }
        void ayamt();
        bool psjup();
        System.Text.Encoding nvanj { get; }
    }

    /// <summary>
    /// Event kinds reported by both transfer classes: header, data, end of file, two further kinds,
    /// and end of session.
    /// </summary>
    internal enum gyyht
    {
        fsevh,
        jaehj,
        zrksm,
        kqkwg,
        ngibb,
        wuvlf
    }

    internal interface iozid
    {
        coyfq xmmjz { get; }
        bool bvhgi { get; set; }
    }

    internal interface jfinw
    {
        bool IsFinished { get; }
    }

    internal interface jhmxr : Rebex.TerminalEmulation.ITerminal, IDisposable
    {
        void okapd(Exception error);
        void ynwbo();
        Rebex.ILogWriterProvider fguea { get; }
        void wzfis(Rebex.LogLevel level, string area, string message, byte[] data, int offset, int count);
        void fyqko(Rebex.LogLevel level, string area, string format, params object[] args);
        void tvtdb(Rebex.TerminalEmulation.Interop.IScreen screen);
    }

    /// <summary>
    /// Handler for the receiver's events; tkqmx calls xsapk through the base's ilpyp wrapper.
    /// </summary>
    internal interface jqrrv
    {
        void xsapk(ldflj e);
    }

    internal interface kqvhz
    {
        bool xwtjh { get; }
        int huxeh(int timeout);
        void ixbym();
    }

    internal interface ksoxn : fgqin
    {
        int bvifa { get; }
        int jvcyz { get; }
        object ywmxq { get; }
        tmkcl hyryg { get; set; }
        event System.EventHandler pgkaj;
        event System.EventHandler fkbqq;
        Rebex.TerminalEmulation.TerminalCell[] dldan { get; }
        Rebex.TerminalEmulation.TerminalCell[] vwqvt(int row);
        void fqpbh(int row, Rebex.TerminalEmulation.TerminalCell[] cells);
        void pberc(System.Collections.Generic.IList<mxwbv> items);
        tilav duxmi(int row, int column, int length);
        void kndef();
        void lqekj();
        void eybqy();
        void dcqpy();
        void stlig();
        void sejmv();
    }

    internal interface ktach
    {
        Rebex.TerminalEmulation.TerminalOptions maaji { get; set; }
        string ecrlx(ConsoleKeyInfo key);
        string ncdet(string text);
    }

    internal interface mmnan
    {
        Rebex.TerminalEmulation.TerminalOptions ooyqo { get; set; }
        bool ipjvs { get; }
        string eadmd { get; }
        void yridh(char value);
    }

    internal enum mmqci
    {
        huzqc = 0,
        strgm = 1,
        yrmvc = 2
    }

    internal enum mngcj
    {
        oavpv = 0,
        ghlll = 1,
        brozg = 2
    }

    internal enum moumx
    {
        syjqa = 0,
        wkgbe = 1
    }
}
