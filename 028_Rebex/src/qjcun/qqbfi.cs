/*
 * Runs one SSH transport session over a socket, from the version exchange through key exchange and
 * authentication to an established connection, for either of two roles. Calling odyat sends the
 * local version, arms a 20-second timer and starts an asynchronous receive loop: BeginReceive,
 * then OnReceive, then ProcessInput, then ProcessPacket. That loop decrypts packets and routes
 * them by message-type group to the key exchange, the authentication object or the connection.
 * Outgoing messages go through gigas, which serializes, encrypts and writes them under syncRoot so
 * that cipher order matches wire order. The state field gates which messages may be sent or
 * handled, and every failure path ends in Abort or Close. Close raises the closed event.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Rebex.Net.Protocols.Ssh;

namespace qjcun
{
    internal abstract class qqbfi : vmrdb, IDisposable
    {
        internal abstract rkgcf znhjg(string p0);
        internal abstract zhugz dxiex(string p0, string p1);
        internal abstract ycozq wiblk();
        /// <summary>
        /// Adds and removes the handler without a lock. The loop reads the current delegate, builds
        /// the combined or removed one, and swaps it in only if the field still holds what was
        /// read; otherwise it retries with the newer value, so concurrent subscribers are not lost.
        /// </summary>
        public event EventHandler<gbgqt<Exception>> jmhpk
        {
            add { EventHandler<gbgqt<Exception>> expected; EventHandler<gbgqt<Exception>> current = closedHandler; do { expected = current; EventHandler<gbgqt<Exception>> updated = (EventHandler<gbgqt<Exception>>)Delegate.Combine(expected, value); current = Interlocked.CompareExchange<EventHandler<gbgqt<Exception>>>(ref closedHandler, updated, expected); } while ((object)current != (object)expected); }
            remove { EventHandler<gbgqt<Exception>> expected; EventHandler<gbgqt<Exception>> current = closedHandler; do { expected = current; EventHandler<gbgqt<Exception>> updated = (EventHandler<gbgqt<Exception>>)Delegate.Remove(expected, value); current = Interlocked.CompareExchange<EventHandler<gbgqt<Exception>>>(ref closedHandler, updated, expected); } while ((object)current != (object)expected); }
        }

        /// <summary>
        /// Raised by OnKeysChanged after a key exchange that completes before any connection
        /// exists, so it is not raised on later rekeys.
        /// </summary>
        public event EventHandler mqtsa
        {
            add { EventHandler expected; EventHandler current = keyExchangeDone; do { expected = current; EventHandler updated = (EventHandler)Delegate.Combine(expected, value); current = Interlocked.CompareExchange<EventHandler>(ref keyExchangeDone, updated, expected); } while ((object)current != (object)expected); }
            remove { EventHandler expected; EventHandler current = keyExchangeDone; do { expected = current; EventHandler updated = (EventHandler)Delegate.Remove(expected, value); current = Interlocked.CompareExchange<EventHandler>(ref keyExchangeDone, updated, expected); } while ((object)current != (object)expected); }
        }

        /// <summary>
        /// Raised by OnAuthenticated after the connection object is created and attached.
        /// </summary>
        public event EventHandler qncoj
        {
            add { EventHandler expected; EventHandler current = authenticated; do { expected = current; EventHandler updated = (EventHandler)Delegate.Combine(expected, value); current = Interlocked.CompareExchange<EventHandler>(ref authenticated, updated, expected); } while ((object)current != (object)expected); }
            remove { EventHandler expected; EventHandler current = authenticated; do { expected = current; EventHandler updated = (EventHandler)Delegate.Remove(expected, value); current = Interlocked.CompareExchange<EventHandler>(ref authenticated, updated, expected); } while ((object)current != (object)expected); }
        }

        /// <summary>
        /// Gives the log label for a message type. Unlisted values fall to the default case, which
        /// appends the numeric type to a generic label, so unknown messages can still be told apart
        /// in logs.
        /// </summary>
        private static string GetMessageName(ymajp type)
        {
            switch (type)
            {
                case ymajp.euixd: return bt.cj(1481);
                case (ymajp)2: return bt.cj(1498);
                case (ymajp)3: return bt.cj(1451);
                case (ymajp)4: return bt.cj(1409);
                case (ymajp)5: return bt.cj(1431);
                case (ymajp)6: return bt.cj(1391);
                case ymajp.ctmfp: return bt.cj(1348);
                case ymajp.licqz: return bt.cj(1364);
                case ymajp.cbphm: return bt.cj(1316);
                case ymajp.pposq: return bt.cj(1329);
                case ymajp.uqwsf: return bt.cj(1293);
                case ymajp.utbcu: return bt.cj(1764);
                case ymajp.rmnws: return bt.cj(1791);
                case ymajp.fzydg: return bt.cj(1750);
                case ymajp.quheu: return bt.cj(1710);
                case ymajp.ahsiq: return bt.cj(1679);
                case ymajp.tzzfi: return bt.cj(1636);
                case ymajp.khpsm: return bt.cj(1660);
                case ymajp.xmaku: return bt.cj(1620);
                case ymajp.opopk: return bt.cj(1571);
                case ymajp.fdspt: return bt.cj(1549);
                case ymajp.ulvpr: return bt.cj(2016);
                case ymajp.xmwxa: return bt.cj(1990);
                case ymajp.yshue: return bt.cj(2013);
                case ymajp.qbuke: return bt.cj(1971);
                case ymajp.ncloj: return bt.cj(1935);
                case ymajp.tdlsb: return bt.cj(1893);
                case ymajp.ctpeo: return bt.cj(1917);
                case ymajp.rbwzq: return bt.cj(1877);
                default: return bt.cj(1837) + ((int)type).ToString();
            }
        }

        internal resrw dmvzq
        {
            get
            {
                return channel;
            }
        }

        public int qbdlv
        {
            get
            {
                return this.number;
            }
        }

        /// <summary>
        /// Returns the fallback wmibe.czred until CompleteKeyExchange has stored real session info,
        /// so callers never see null.
        /// </summary>
        public wmibe diivk
        {
            get
            {
                wmibe info = sessionInfo;
                return (info != null) ? info : wmibe.czred;
            }
        }

        public object omknp
        {
            get
            {
                return this.tag;
            }

            set
            {
                this.tag = value;
            }
        }

        public string ubpcq
        {
            get
            {
                return this.remoteVersion;
            }
        }

        public byte[] qivfq
        {
            get
            {
                return this.sessionId;
            }
        }

        EndPoint vmrdb.kycpw
        {
            get
            {
                return this.localEndPoint;
            }
        }

        EndPoint vmrdb.jwmgw
        {
            get
            {
                return this.remoteEndPoint;
            }
        }

        /// <summary>
        /// Yields an empty array rather than null before authentication has created the connection.
        /// </summary>
        vjesc[] vmrdb.jzwvo()
        {
            vjesc[] channels = connection == null ? new vjesc[0] : connection.vjsee();
            return channels;
        }

        /// <summary>
        /// Null unless a connection exists and is a gpjbt.
        /// </summary>
        object vmrdb.qwsfs
        {
            get 
            {
                gpjbt source = connection as gpjbt;
                return source == null ? null : source.kxrca();
            }
        }

        idrad vmrdb.whiqz
        {
            get
            {
                return this.status;
            }
        }

        DateTime vmrdb.pdbuf
        {
            get
            {
                return this.createdUtc;
            }
        }

        public opdug yzbeg
        {
            get
            {
                return this.logger;
            }

            set
            {
                this.logger = value;
            }
        }

        public int eejxw
        {
            get
            {
                return idleTimeout;
            }
            set
            {
                this.idleTimeout = value;
            }
        }

        public bool joifh
        {
            get
            {
                return this.idleCountsDataOnly;
            }
            set
            {
                this.idleCountsDataOnly = value;
            }
        }

        public int bzeou
        {
            get
            {
                return this.keepAliveInterval;
            }

            set
            {
                this.keepAliveInterval = value;
            }
        }

        public int cxszh
        {
            get
            {
                return this.authenticationTimeout;
            }

            set
            {
                this.authenticationTimeout = value;
            }
        }

        public int uzjei
        {
            get
            {
                return this.rekeyInterval;
            }

            set
            {
                this.rekeyInterval = value;
            }
        }

        public long godpm
        {
            get
            {
                return this.rekeyBytes;
            }

            set
            {
                this.rekeyBytes = value;
            }
        }

        public bool xncic
        {
            get
            {
                return this.startKeyExchangeEarly;
            }

            set
            {
                this.startKeyExchangeEarly = value;
            }
        }

        public string fefof
        {
            get
            {
                return this.localVersion;
            }
            set
            {
                this.localVersion = value;
            }
        }

        public int wepny
        {
            get
            {
                return this.maxPacketLength;
            }
            set
            {
                this.maxPacketLength = value;
            }
        }

        public bool lvlub
        {
            get
            {
                return this.extraOption;
            }
            set
            {
                this.extraOption = value;
            }
        }

        /// <summary>
        /// A message is dropped when its level is below the logger's threshold wbjwd. Otherwise the
        /// text is prefixed with this session's number.
        /// </summary>
        public void ddunb(amfpc p0, string p1)
        {
            if (this.logger == null)
                return;
            if (p0 < this.logger.wbjwd)
                return;

            this.logger.dkwzz(p0, this.logType, this.logId, bt.cj(1842), mygms.sstqd(bt.cj(1854), this.number, p1));
        }

        /// <summary>
        /// Checks the level before formatting, so the cost of formatting p2 into p1 is skipped for
        /// filtered messages.
        /// </summary>
        public void dhpqh(amfpc p0, string p1, params object[] p2)
        {
            if (this.logger == null)
                return;
            if (p0 < this.logger.wbjwd)
                return;
            this.ddunb(p0, mygms.oiogg(p1, p2));
        }

        /// <summary>
        /// Accepts only the two roles 0 and ghwpf.zjuqc. The timer is created with an infinite due
        /// time, so it stays idle until odyat arms it. All activity ticks start at construction
        /// time, so the first timeout checks measure from here. The 128 * 1024 = 131072 byte limit
        /// applies both to decoded packet lengths and to an unterminated version line.
        /// </summary>
        internal qqbfi(Socket socket, Type loggingType, int loggingId, int id, ghwpf kind)
        {
            if (socket == null)
                throw new ArgumentNullException(bt.cj(1801));

            switch (kind)
            {
                case 0:
                case ghwpf.zjuqc:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(bt.cj(1814));
            }

            this.syncRoot = new object();
            this.createdUtc = DateTime.Now.ToUniversalTime();
            this.keyExchangeTick = this.lastActivityTick = this.lastDataTick = Environment.TickCount;

            this.channel = new resrw(socket);

            this.logType = loggingType;
            this.logId = loggingId;
            this.role = kind;

            this.localEndPoint = this.channel.aohlp;
            this.remoteEndPoint = this.channel.xomhs;

            this.number = id;

            this.receiveBuffer = new tmqfh();
            this.inboundCipher = new tzqit();
            this.sendBuffer = new tmqfh();
            this.outputBuffer = new byte[0];
            this.outboundCipher = new tzqit();
            this.ignoreMessage = new qhsos(null);

            this.timer = new Timer(OnTimer, null, Timeout.Infinite, TimerPeriod);

            this.status = idrad.ysede;

            this.maxPacketLength = 128 * 1024;
        }

        /// <summary>
        /// Replaces the cipher for outgoing packets. gigas reads this field under syncRoot, so the
        /// swap takes effect on the next send.
        /// </summary>
        internal void opvgf(bzega p0)
        {
            this.outboundCipher = p0;
        }

        internal bzega rzsam
        {
            get
            {
                return this.outboundCipher;
            }
        }

        /// <summary>
        /// Replaces the cipher used by ProcessInput for the next packet header it decodes.
        /// </summary>
        internal void idtnk(bzega p0)
        {
            this.inboundCipher = p0;
        }

        internal bzega oeiiu
        {
            get
            {
                return this.inboundCipher;
            }
        }

        /// <summary>
        /// Serializes, encrypts and writes one message, then runs the optional p1 callback while
        /// still holding syncRoot. Work in p1 is therefore ordered with the send and with no other
        /// packet between them. The message type decides what the current state allows. Most
        /// failures are rethrown as SshException. When the call is not on the packet-dispatch
        /// thread, the error is logged here first, because errors on the dispatch thread are
        /// reported by ProcessPacket.
        /// </summary>
        internal void gigas(uzmgq p0, Action p1 = null)
        {
            bool skipped = false;
            ymajp type = 0;

            try
            {
                opdug log = this.logger;
                type = p0.uzpyv;

                const int maxAttempts = 300;

                int length = 0;
                byte[] dump = null;
                // Retries only happen when a message is held during key exchange. Attempt 0 runs
                // at once; attempts 1 to 300 each sleep 100 ms, so a held message waits at most
                // 300 × 100 ms = 30 s before attempt 301 throws.
                for (int attempt = 0; ; attempt++)
                {
                    if (attempt > 0)
                    {
                        if (attempt == 1)
                            this.ddunb(amfpc.bgkia, bt.cj(1821));
                        else if (attempt > maxAttempts)
                            throw new SshException(false, qrwnk.qyxgw, bt.cj(205));

                        Thread.Sleep(100);
                    }

                    lock (syncRoot)
                    {
                        switch (state)
                        {
                            // After keys are established, messages of type 50 and above are held
                            // while a rekey is in progress, if the peer's version set
                            // holdDuringKeyExchange. The continue leaves the lock, so the key
                            // exchange can proceed during the sleep.
                            case khtcc.mghee:
                                if (holdDuringKeyExchange && keyExchange != null && (int)type >= 50)
                                    continue;
                                break;

                            // Before the first key exchange finishes, only transport and
                            // key-exchange messages (types below 50) may be sent.
                            case khtcc.qdvmn:
                            case khtcc.cdfvh:
                                if ((int)type >= 50)
                                    throw new SshException(false, qrwnk.qyxgw, bt.cj(160));
                                break;

                            // While disconnecting, only the disconnect message itself goes out.
                            // Anything else is dropped silently, with a log entry from the finally
                            // block.
                            case khtcc.vkswm:
                                if (type != ymajp.euixd)
                                {
                                    skipped = true;
                                    return;
                                }
                                break;

                            case khtcc.ehnpb:
                                skipped = true;
                                return;

                            // Covers the initial state, before odyat has started the session.
                            default:
                                throw new SshException(false, qrwnk.qyxgw, bt.cj(102));
                        }

                        int now = Environment.TickCount;
                        // The shared send buffer is reset before each message. This is safe only
                        // because the whole send runs under syncRoot.
                        this.sendBuffer.eqflk();

                        ((ukike)p0).fwhhm(this.sendBuffer);

                        length = this.sendBuffer.etcjw;
                        // Plaintext of 35000 bytes or more is rejected before encryption.
                        if (length >= 35000)
                            throw new SshException(false, qrwnk.qyxgw, bt.cj(80));

                        // The output buffer is grown to the plaintext length plus 8192 bytes of
                        // headroom for what encryption adds. It is reused between sends and never
                        // shrinks.
                        if (this.outputBuffer.Length < length + 8192)
                            this.outputBuffer = new byte[length + 8192];

                        // The plaintext dump is copied only at levels more verbose than yshue, and
                        // it is taken before encryption overwrites nothing of it.
                        if (log != null && log.wbjwd < amfpc.yshue)
                            dump = this.sendBuffer.muuje();

                        int count = outboundCipher.iydmf(this.sendBuffer.ptgge(), length, outputBuffer);

                        this.channel.ezbkp(outputBuffer, 0, count);

                        // The rekey byte threshold in OnTimer counts plaintext lengths of sent
                        // messages, not encrypted sizes.
                        this.bytesSinceKeyExchange += length;
                        this.lastActivityTick = now;

                        // After a disconnect message, the send side of the socket is shut down so
                        // nothing can follow it.
                        if (type == ymajp.euixd)
                            channel.dvkax(SocketShutdown.Send);

                        if (p1 != null)
                            p1();

                        break;
                    }
                }

                if (log != null && log.wbjwd <= amfpc.yshue)
                {
                    this.dhpqh(amfpc.yshue, bt.cj(55), GetMessageName(type), length);

                    if (dump != null)
                        log.qjnnh(0, this.logType, this.logId, bt.cj(1842), bt.cj(10), dump, 0, dump.Length);
                }
            }
            catch (SshException sshError)
            {
                if (dispatchThread != Thread.CurrentThread)
                    this.dhpqh(amfpc.qbuke, bt.cj(484), sshError);

                throw new SshException(sshError);
            }
            catch (SocketException socketError)
            {
                // Off the dispatch thread, a socket failure on a message whose piffe flag is false
                // is logged and swallowed. When the flag is true, it becomes an SshException. On
                // the dispatch thread the raw SocketException propagates to ProcessPacket.
                if (dispatchThread != Thread.CurrentThread)
                {
                    if (iekhp.vsjzh(socketError) == 10053)
                        this.ddunb(amfpc.ctmfp, socketError.Message);
                    else
                        this.dhpqh(amfpc.qbuke, bt.cj(452), socketError);

                    if (!p0.piffe)
                        return;

                    throw new SshException(false, qrwnk.apbcz, bt.cj(419));
                }

                throw;
            }
            catch (Exception error)
            {
                if (dispatchThread != Thread.CurrentThread)
                {
                    // An ObjectDisposedException is swallowed under the same piffe rule, because
                    // the channel may already have been closed by another path.
                    if (!p0.piffe && error is ObjectDisposedException)
                        return;

                    this.dhpqh(amfpc.qbuke, bt.cj(484), error);
                }

                throw new SshException(false, qrwnk.qyxgw, bt.cj(386), error);
            }
            finally
            {
                if (skipped)
                    this.dhpqh(amfpc.bgkia, bt.cj(358), GetMessageName(type));
            }
        }

        /// <summary>
        /// The version string is stored without the line terminator because key-exchange completion
        /// hashes these bytes. The sent line has the terminator appended. With
        /// startKeyExchangeEarly, the local key-exchange init follows at once instead of waiting
        /// for the peer's version in ReadVersion.
        /// </summary>
        private void SendVersion()
        {
            string version = this.localVersion;
            if (version == null)
                version = cwpht.opxad();
            this.dhpqh(amfpc.bgkia, bt.cj(324), version);

            this.localVersionBytes = System.Text.Encoding.UTF8.GetBytes(version);
            byte[] line = System.Text.Encoding.UTF8.GetBytes(version + bt.cj(5386));

            this.channel.ezbkp(line, 0, line.Length);

            if (this.startKeyExchangeEarly)
                this.dxrab();
        }

        /// <summary>
        /// Ensures at least required unread bytes are available before processing continues. If
        /// they are already buffered, OnDataAvailable is queued through mslmn.mfxii instead of
        /// calling ProcessInput directly, which keeps the stack from growing once per packet.
        /// Otherwise it compacts the buffer and starts an asynchronous read into the free space
        /// after End.
        /// </summary>
        private void BeginReceive(int required)
        {
            // ReceiveState snapshots Offset and End when the read is issued. OnReceive uses these
            // values to judge whether the read completed the requirement.
            ReceiveState receive = new ReceiveState();

            receive.Owner = this;
            receive.Required = required;

            receive.End = this.receiveBuffer.etcjw;
            receive.Offset = this.receiveBuffer.zkjbs;

            if (receive.End - receive.Offset >= receive.Required)
            {
                mslmn.mfxii(OnDataAvailable);
                return;
            }

            // Compaction happens only once data has been consumed. A fully consumed buffer is
            // reset. Otherwise consumed bytes are shifted out only past 36000. For example, Offset
            // 40000 and End 40100 leave 100 unread bytes at position 0, so End becomes 100.
            if (receive.Offset > 0)
            {
                if (receive.End == receive.Offset)
                {
                    this.receiveBuffer.eqflk();
                    receive.End = 0;
                    receive.Offset = 0;
                }
                else if (receive.Offset > 36000)
                {
                    this.receiveBuffer.qfiis(receive.Offset);
                    receive.End = this.receiveBuffer.etcjw;
                    receive.Offset = 0;
                }
            }

            // Called with Offset + Required, the position the required bytes must reach, before
            // the read target is taken from the buffer.
            this.receiveBuffer.uceia(receive.Offset + receive.Required);

            byte[] buffer = this.receiveBuffer.ptgge();

            this.channel.imstx(buffer, receive.End, buffer.Length - receive.End, receive.Complete);
        }

        /// <summary>
        /// Completion of the read started by BeginReceive. The listed socket error codes and a
        /// zero-byte read mean the link has ended; they are logged and end the session through
        /// Abort(null), which sends no disconnect message. Any other socket error is rethrown into
        /// the catch, so OnError reports it and aborts with the error.
        /// </summary>
        private void OnReceive(int offset, int end, int required, int received, SocketException error)
        {
            try
            {
                if (error != null)
                {
                    switch (iekhp.vsjzh(error))
                    {
                        case 995:
                        case 10053:
                            ddunb(amfpc.ctmfp, bt.cj(268));
                            this.Abort(null);
                            return;

                        case 10004:
                            ddunb(amfpc.ctmfp, bt.cj(754));
                            this.Abort(null);
                            return;

                        case 10058:
                            ddunb(amfpc.ctmfp, bt.cj(299));
                            this.Abort(null);
                            return;

                        case 10054:
                            ddunb(amfpc.ctmfp, bt.cj(280));
                            this.Abort(null);
                            return;

                        case 10060:
                            ddunb(amfpc.ctmfp, bt.cj(349));
                            this.Abort(null);
                            return;
                    }

                    throw error;
                }

                if (received == 0)
                {
                    ddunb(amfpc.ctmfp, bt.cj(715));
                    this.Abort(null);
                    return;
                }

                // Received bytes count toward the rekey threshold only once keys are established,
                // the same state gate used for counting sent bytes.
                if (state == khtcc.mghee)
                    bytesSinceKeyExchange += received;

                end += received;

                receiveBuffer.etcjw = end;

                // Offset and required come from the snapshot. If the new bytes still fall short,
                // another read is issued; otherwise input is processed.
                if (end - offset < required)
                    BeginReceive(required);
                else
                    ProcessInput();
            }
            catch (Exception ex)
            {
                OnError(ex);
            }
        }

        /// <summary>
        /// Entry point used when BeginReceive finds enough data already buffered. Errors go through
        /// the same OnError path as socket completions.
        /// </summary>
        private void OnDataAvailable(object context)
        {
            try
            {
                this.ProcessInput();
            }
            catch (Exception ex)
            {
                OnError(ex);
            }
        }

        /// <summary>
        /// Picks the log form by error kind: a plain exception is logged with details, an
        /// SshException marked IsSafe is logged with its message only, and any other SshException
        /// with message and exception. Logging failures are ignored so that Abort always runs.
        /// </summary>
        private void OnError(Exception error)
        {
            try
            {
                SshException sshError = error as SshException;
                if (sshError == null)
                    this.dhpqh(amfpc.qbuke, bt.cj(689), error);
                else if (sshError.IsSafe)
                    ddunb(amfpc.ctmfp, error.Message);
                else
                    this.dhpqh(amfpc.qbuke, bt.cj(658), error.Message, error);
            }
            catch { }

            this.Abort(error);
        }

        /// <summary>
        /// Scans for a line feed. Until one arrives, more bytes are requested one past the current
        /// count. A line longer than the maximum packet length is rejected. Lines that are 4 bytes
        /// or shorter, or that lack the expected prefix, are discarded and the scan restarts, so
        /// text lines before the version line are tolerated.
        /// </summary>
        private void ReadVersion()
        {
            int index;
            bool found = false;
            for (index = 0; index < this.receiveBuffer.etcjw; index++)
                if (this.receiveBuffer[index] != 10) continue;
                else
                {
                    found = true;
                    break;
                }

            if (!found)
            {
                if (this.receiveBuffer.etcjw > this.wepny)
                    throw new SshException(true, qrwnk.eqfqo, bt.cj(564));
                this.BeginReceive(this.receiveBuffer.etcjw + 1);
                return;
            }

            string line = null;
            byte[] raw = null;
            found = false;
            if (index > 3)
            {
                int end = index;

                // A carriage return before the line feed is excluded from the stored version
                // bytes. The following qrxey skips index + 1 - end bytes, the terminator that
                // prwmd did not consume.
                if (receiveBuffer[end - 1] == 13)
                    end--;

                raw = receiveBuffer.prwmd(end);
                line = eqlcr.nvdnl(System.Text.Encoding.UTF8, raw, 0, end);

                if (line.StartsWith(bt.cj(611)))
                {
                    receiveBuffer.qrxey(index + 1 - end);
                    found = true;
                }
            }

            if (!found)
            {
                receiveBuffer.qfiis(index + 1);

                BeginReceive(receiveBuffer.etcjw + 1);
                return;
            }

            remoteVersionBytes = raw;

            string version = line;
            this.dhpqh(amfpc.bgkia, bt.cj(622), version);

            this.state = khtcc.cdfvh;

            if (!version.StartsWith(bt.cj(582)) && !version.StartsWith(bt.cj(585)))
                throw new SshException(true, qrwnk.ylqnq, bt.cj(598));

            // The software part starts after the first '-' found from position 4. For
            // "ABC-1.0-Srv", the '-' at position 7 gives start 8 and remoteVersion "Srv". With no
            // such '-', IndexOf returns -1, start becomes 0 and the line is rejected. A trailing
            // '-' makes start equal the length and is also rejected.
            int start = version.IndexOf('-', 4) + 1;
            if (start < 4 || start >= version.Length)
                throw new SshException(true, qrwnk.eqfqo, bt.cj(564));

            this.remoteVersion = version.Substring(start);
            if (this.remoteVersion.Length == 0)
                throw new SshException(true, qrwnk.eqfqo, bt.cj(564));

            // Some peer versions set holdDuringKeyExchange, which makes gigas hold messages of
            // type 50 and above during a rekey. Others set skipRekey, which stops OnTimer from
            // starting rekeys.
            if (this.remoteVersion.StartsWith(bt.cj(527), StringComparison.Ordinal)
                || this.remoteVersion.StartsWith(bt.cj(529), StringComparison.Ordinal))
            {
                this.ddunb(amfpc.bgkia, bt.cj(1012));
                this.holdDuringKeyExchange = true;
            }
            else if (this.remoteVersion.StartsWith(bt.cj(941), StringComparison.Ordinal)
                || this.remoteVersion.StartsWith(bt.cj(950), StringComparison.Ordinal)
                || this.remoteVersion.StartsWith(bt.cj(955), StringComparison.Ordinal))
            {
                this.skipRekey = true;
            }

            // dxrab returns at once if startKeyExchangeEarly already sent the local init. The next
            // read asks for one cipher block, enough to decode a packet header.
            dxrab();
            BeginReceive(inboundCipher.jfcmj);
        }

        /// <summary>
        /// Starts the session; it may be called only once, from the initial state. If sending the
        /// version fails, the channel and timer are released and the session is marked closed.
        /// SocketException is rethrown as is, and other errors are wrapped.
        /// </summary>
        public void odyat()
        {
            lock (this.syncRoot)
            {
                if (this.state != khtcc.jfeiy)
                    throw new InvalidOperationException(bt.cj(908));
            }

            try
            {
                this.state = khtcc.qdvmn;
                this.SendVersion();

                this.timer.Change(TimerPeriod, TimerPeriod);

                this.BeginReceive(1);
            }
            catch (Exception ex)
            {
                this.status = idrad.nqvak;
                this.state = khtcc.ehnpb;

                this.channel.tsqer();
                this.timer.Dispose();

                if (ex is SocketException)
                    throw;

                throw new SshException(false, qrwnk.qyxgw, bt.cj(878), ex);
            }
        }

        /// <summary>
        /// packetLength of 0 means the next packet's header has not been decoded yet. Once decoded,
        /// it stays set across the wait for the rest of the packet, so the first block is not
        /// decrypted twice when ProcessInput runs again.
        /// </summary>
        private void ProcessInput()
        {
            switch (state)
            {
                case khtcc.qdvmn: this.ReadVersion(); break;

                case khtcc.ehnpb: this.ddunb(amfpc.ctmfp, bt.cj(846)); break;

                default:
                    byte[] buffer = this.receiveBuffer.ptgge();
                    int offset = receiveBuffer.zkjbs;

                    // The first cipher block (jfcmj bytes) is decoded to read the total packet
                    // length. Lengths above the maximum or below one block are rejected before any
                    // buffering.
                    if (packetLength == 0)
                    {
                        int count = this.inboundCipher.gorla(buffer, offset, inboundCipher.jfcmj);
                        this.packetLength = inboundCipher.afvgo(buffer, offset, count);

                        if (packetLength > this.wepny)
                            throw new SshException(true, qrwnk.eqfqo, mygms.norfg(bt.cj(862), packetLength));

                        if (packetLength < inboundCipher.jfcmj)
                            throw new SshException(true, qrwnk.eqfqo, mygms.norfg(bt.cj(830), packetLength));
                    }

                    if (packetLength > receiveBuffer.etcjw - receiveBuffer.zkjbs)
                    {
                        this.BeginReceive(packetLength);
                        break;
                    }

                    byte[] payload;
                    // Decrypts the whole packet into payload, returning its length. The sequence
                    // number is read from the cipher afterwards and passed on so that
                    // unimplemented-message replies can quote it.
                    int payloadLength = inboundCipher.mphbq(new ArraySegment<byte>(buffer, offset, packetLength), out payload);
                    int sequence = inboundCipher.tvvcy;

                    receiveBuffer.qrxey(packetLength);

                    var handled = ProcessPacket(payload, payloadLength, sequence);
                    packetLength = 0;

                    // A false result comes only from a received disconnect. The receive loop stops
                    // here instead of requesting the next header.
                    if (!handled)
                    {
                        ddunb(amfpc.ctmfp, bt.cj(793));
                        Abort(null);
                        break;
                    }

                    BeginReceive(inboundCipher.jfcmj);
                    break;
            }
        }

        /// <summary>
        /// Reads the message type from the first payload byte and dispatches by type / 10. Groups
        /// 0–2 are transport, 3–4 go to the active key exchange, 5–7 to authentication, and
        /// anything higher to the connection. For example, type 52 gives group 5, which goes to
        /// authentication. dispatchThread is set for the duration so that gigas calls from handlers
        /// leave error logging to this method.
        /// </summary>
        private bool ProcessPacket(byte[] payload, int length, int sequence)
        {
            int now = Environment.TickCount;
            this.lastActivityTick = now;

            tmqfh reader = new tmqfh(payload, length);

            ymajp type = (ymajp)reader.vvngm();
            switch (type)
            {
                case ymajp.euixd:
                    this.status = idrad.vlobp;
                    this.state = khtcc.vkswm;
                    break;

                // These two types update lastDataTick, which the idle check uses instead of
                // general activity when idleCountsDataOnly is set.
                case (ymajp)94:
                case (ymajp)95:
                    this.lastDataTick = now;
                    break;
            }

            var log = this.logger;
            if (log != null && log.wbjwd <= amfpc.yshue)
            {
                this.dhpqh(amfpc.yshue, bt.cj(15613), GetMessageName(type), length);
                if (log.wbjwd < amfpc.yshue)
                    log.qjnnh(0, this.logType, this.logId, bt.cj(1842), bt.cj(15580), reader.ptgge(), 0, reader.etcjw);
            }

            int group = (int)type / 10;
            dispatchThread = Thread.CurrentThread;

            try
            {
                switch (group)
                {
                    case 0:
                    case 1:
                    case 2:
                        return ProcessTransportPacket(type, reader, sequence);

                    case 3:
                    case 4:
                        if (keyExchange == null)
                            throw new SshException(true, qrwnk.eqfqo, bt.cj(15530));

                        this.keyExchange.pmniv(type, reader);
                        return true;

                    case 5:
                    case 6:
                    case 7:
                        if (authentication == null)
                            throw new SshException(true, qrwnk.eqfqo, bt.cj(15502));

                        // Authentication messages are rejected while a key exchange is in
                        // progress.
                        if (keyExchange != null)
                            throw new SshException(true, qrwnk.eqfqo, bt.cj(15471));

                        // aohpm returning false marks authentication as finished, which creates
                        // the connection.
                        if (!authentication.aohpm(type, reader))
                            OnAuthenticated();
                        return true;
                }

                // Before authentication completes, a type value not defined in ymajp gets an rdefl
                // reply carrying the sequence number. A defined but unexpected type ends the
                // session.
                if (connection == null)
                {
                    if (!Enum.IsDefined(typeof(ymajp), type))
                    {
                        this.gigas(new rdefl(sequence), null);
                        return true;
                    }

                    throw new SshException(true, qrwnk.eqfqo, bt.cj(15408) + (int)type + bt.cj(15363));
                }

                this.connection.nmohe(type, reader, sequence);
                return true;
            }
            catch (Exception ex)
            {
                // Errors are rethrown with the message type named. An SshException marked IsPublic
                // passes through unchanged in content, so Abort can send its text to the peer.
                // Other errors keep their reason but gain the type prefix.
                string message = mygms.norfg(bt.cj(15846), GetMessageName(type));

                SshException sshError = ex as SshException;
                if (sshError == null)
                    throw new SshException(false, qrwnk.eqfqo, message, ex);

                if (sshError.IsPublic)
                    throw new SshException(sshError);

                throw new SshException(false, sshError.Reason, message + bt.cj(7308) + sshError.Message, sshError);
            }
            finally
            {
                this.dispatchThread = null;
            }
        }

        /// <summary>
        /// Handles message types 1 through 29. Returns false only for a disconnect from the peer.
        /// That path replies with its own disconnect and then closes, ignoring socket errors,
        /// because the peer may already be gone.
        /// </summary>
        private bool ProcessTransportPacket(ymajp type, tmqfh reader, int sequence)
        {
            switch (type)
            {
                case ymajp.euixd:
                    this.status = (idrad)5;
                    this.state = khtcc.vkswm;
                    new xngni(reader);
                    try
                    {
                        this.Disconnect(bt.cj(15811), qrwnk.qyxgw);
                    }
                    catch (SocketException)
                    { }
                    return false;

                case (ymajp)2:
                    break;

                case (ymajp)3:
                    new rdefl(reader);
                    throw new SshException(false, qrwnk.qyxgw, bt.cj(15786));

                case (ymajp)4:
                    new olkdo(reader);
                    break;

                // A service request is valid only in the zjuqc role, only after keys are
                // established, and only once. Any other service name ends the session.
                // Authentication is created before the accept reply is sent.
                case (ymajp)5:
                    if (this.role != ghwpf.zjuqc)
                        throw new SshException(true, qrwnk.eqfqo, bt.cj(15767));

                    if (this.state != khtcc.mghee)
                        throw new SshException(true, qrwnk.qyxgw, bt.cj(15687));

                    if (authentication != null)
                        throw new SshException(true, qrwnk.eqfqo, bt.cj(15677));

                    wstfw request = new wstfw(reader);
                    if (request.oaiep != bt.cj(15642))
                        throw new SshException(true, qrwnk.creag, bt.cj(16105));

                    this.ddunb(amfpc.bgkia, bt.cj(16072));

                    this.authentication = this.wiblk();
                    this.authentication.wjqnf();

                    uzmgq accept = new hoscc(request.oaiep);
                    this.gigas(accept, null);
                    break;

                case (ymajp)6:
                    if (this.authentication == null)
                        throw new SshException(true, qrwnk.eqfqo, bt.cj(15502));
                    this.authentication.aohpm(type, reader);
                    break;

                // A second key-exchange init from the peer is rejected while one is still pending.
                // CompleteKeyExchange also sends the local init if this side had not started one.
                case ymajp.ctmfp:
                    if (remoteKexInit != null)
                        throw new SshException(true, qrwnk.eqfqo, bt.cj(16045));

                    remoteKexInit = new exaas(reader);
                    sessionInfo = this.CompleteKeyExchange();
                    break;

                // OnKeysChanged runs only after the key exchange has handled this message, so the
                // exchange can install its new ciphers before the state is cleared.
                case ymajp.licqz:
                    if (keyExchange == null)
                        throw new SshException(true, qrwnk.eqfqo, bt.cj(15530));

                    keyExchange.pmniv(type, reader);
                    OnKeysChanged();
                    break;

                default:
                    this.gigas(new rdefl(sequence), null);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Starts a key exchange unless one is already running, so calls from ReadVersion, OnTimer
        /// and CompleteKeyExchange cannot start two. keyExchange is assigned only after the init is
        /// sent. gigas runs inside this lock, which is reentrant, so no other sender can interleave
        /// before the exchange is recorded.
        /// </summary>
        public void dxrab()
        {
            lock (this.syncRoot)
            {
                if (this.keyExchange != null)
                    return;

                this.ddunb(amfpc.bgkia, bt.cj(16008));

                this.status = idrad.ahpil;

                rkgcf exchange = znhjg(this.remoteVersion);
                this.localKexInit = exchange.yvnkv();
                this.gigas(localKexInit, null);

                this.bytesSinceKeyExchange = 0;
                this.keyExchange = exchange;
            }
        }

        /// <summary>
        /// dxrab must run first because the completion needs localKexInit. When the peer starts a
        /// rekey, the local init does not exist yet.
        /// </summary>
        private wmibe CompleteKeyExchange()
        {
            dxrab();
            return keyExchange.rkcxm(localVersionBytes, remoteVersionBytes, localKexInit, remoteKexInit);
        }

        /// <summary>
        /// The session id is taken from the first key exchange only; later rekeys keep it. Clearing
        /// keyExchange releases messages held in gigas. If a connection already exists, this was a
        /// rekey, and the event and the authentication start are skipped. In role 0, authentication
        /// is started here; in the other role it waits for the peer's service request.
        /// </summary>
        private void OnKeysChanged()
        {
            lock (syncRoot)
            {
                if (sessionId == null)
                    this.sessionId = keyExchange.dzoml;

                keyExchange = null;
                remoteKexInit = null;
                localKexInit = null;

                state = khtcc.mghee;
                keyExchangeTick = Environment.TickCount;
                bytesSinceKeyExchange = 0;
            }

            ddunb(amfpc.bgkia, bt.cj(15941));

            if (connection != null)
            {
                this.status = idrad.tjzfo;
                return;
            }

            status = idrad.tjstc;
            try
            {
                EventHandler handler = keyExchangeDone;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                this.dhpqh(amfpc.qbuke, bt.cj(15954), ex);
            }

            if (this.role == 0 && authentication == null)
            {
                this.authentication = this.wiblk();
                authentication.wjqnf();
            }
        }

        /// <summary>
        /// The connection is created and the authentication object dropped under syncRoot, so
        /// ProcessPacket's group routing switches atomically. llwev attaches the connection before
        /// subscribers are notified. Exceptions from the authenticated event are logged, not
        /// propagated.
        /// </summary>
        private void OnAuthenticated()
        {
            string userName;
            lock (this.syncRoot)
            {
                userName = this.authentication.qxfji;
                this.connection = this.authentication.fkmdb();
                this.authentication = null;
            }

            if (role == ghwpf.zjuqc)
                dhpqh(amfpc.bgkia, bt.cj(15873), userName, connection.hlusu);
            else
                dhpqh(amfpc.bgkia, bt.cj(16355), connection.hlusu);

            this.status = idrad.tjzfo;

            connection.llwev(this);
            try
            {
                EventHandler handler = authenticated;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                this.dhpqh(amfpc.qbuke, bt.cj(16335), ex);
            }
        }

        /// <summary>
        /// Runs every 20 s, and only one check applies per tick, in priority order. Limits below 10
        /// s disable their check. Because ticks are checked every 20 s, an idle timeout of 30 s
        /// fires between 30 and about 50 s after the last activity. Tick differences stay correct
        /// across TickCount wraparound in unchecked int arithmetic. All exceptions are swallowed so
        /// the timer callback never throws.
        /// </summary>
        private void OnTimer(object context)
        {
            try
            {
                int now = Environment.TickCount;
                int idle = (now - this.lastActivityTick) / 1000;

                if (state == khtcc.qdvmn)
                {
                    if (idle >= VersionTimeout)
                    {
                        this.dhpqh(amfpc.ctmfp, bt.cj(16316), idle);
                        this.Disconnect(bt.cj(16254), qrwnk.qyxgw);
                    }
                    return;
                }

                if (this.keyExchange != null)
                {
                    if (idle >= KeyExchangeTimeout)
                    {
                        this.dhpqh(amfpc.ctmfp, bt.cj(16216), idle);
                        this.Disconnect(bt.cj(16144), qrwnk.svmup);
                    }
                    return;
                }

                // Before authentication completes, the authentication timeout counts from the end
                // of the last key exchange, not from the last activity.
                if (this.connection == null)
                {
                    int elapsed = (now - keyExchangeTick) / 1000;
                    if (authenticationTimeout >= 10 && elapsed >= authenticationTimeout)
                    {
                        this.dhpqh(amfpc.ctmfp, bt.cj(14568), elapsed);
                        this.Disconnect(bt.cj(14512), qrwnk.qyxgw);
                    }
                    return;
                }

                if (idleTimeout >= 10)
                {
                    int inactive = idleCountsDataOnly
                        ? (now - lastDataTick) / 1000
                        : idle;

                    if (inactive >= idleTimeout)
                    {
                        this.dhpqh(amfpc.ctmfp, bt.cj(14446), idle);
                        this.Disconnect(bt.cj(14369), qrwnk.qyxgw);
                        return;
                    }
                }

                // A rekey is triggered by elapsed time (rekeyInterval of at least 10) or by byte
                // count (rekeyBytes above 0), unless the peer's version set skipRekey.
                if (!skipRekey)
                {
                    int sinceKeyExchange = (now - keyExchangeTick) / 1000;

                    if ((rekeyInterval >= 10 && sinceKeyExchange >= rekeyInterval)
                        || (rekeyBytes > 0 && bytesSinceKeyExchange >= rekeyBytes))
                    {
                        this.dxrab();
                        return;
                    }
                }

                // Keep-alive sends a message when no packet has moved for keepAliveInterval
                // seconds. The send resets lastActivityTick, so the next one follows only after
                // another full interval.
                if (keepAliveInterval >= 10 && idle >= keepAliveInterval)
                {
                    this.ddunb(amfpc.bgkia, bt.cj(14350));
                    this.gigas(new qhsos(ykyvq.qypio(4)), null);
                }
            }
            catch { }
        }

        public void wimqm()
        {
            lock (this.syncRoot)
                this.Disconnect(bt.cj(846), qrwnk.qyxgw);
        }

        public void Dispose()
        {
            this.Close(null);
        }

        /// <summary>
        /// What is sent depends on state. In the initial state the message is written as raw ASCII;
        /// in cdfvh, mghee and vkswm it goes out as a disconnect packet; otherwise nothing is sent.
        /// A socket error other than code 10053 is rethrown as a new SocketException with the same
        /// code, which skips the Dispose below.
        /// </summary>
        private void Disconnect(string message, qrwnk reason)
        {
            if (state != khtcc.ehnpb)
            {
                try
                {
                    switch (state)
                    {
                        case khtcc.jfeiy:
                            byte[] text = System.Text.Encoding.ASCII.GetBytes(message);
                            channel.ezbkp(text, 0, text.Length);
                            break;

                        case khtcc.cdfvh:
                        case khtcc.mghee:
                        case khtcc.vkswm:
                            xngni disconnectMessage = new xngni(reason, message);
                            uzmgq packet = disconnectMessage;

                            this.gigas(packet, null);
                            break;
                    }
                }
                catch (ObjectDisposedException)
                {
                    this.ddunb(amfpc.bgkia, bt.cj(14819));
                }
                catch (SocketException ex)
                {
                    int code = iekhp.vsjzh(ex);
                    if (code != 10053)
                        throw new SocketException(code);

                    this.ddunb(amfpc.bgkia, bt.cj(14819));
                }
            }

            this.Dispose();
        }

        /// <summary>
        /// Sends a disconnect only when there is an error that is not a socket failure. A public
        /// SshException passes its own text and reason; other errors use a generic message. Every
        /// failure is ignored so that Close is still reached.
        /// </summary>
        private void Abort(Exception error)
        {
            try
            {
                SshException sshError = error as SshException;

                try
                {
                    if (error != null)
                    {
                        if (sshError != null && sshError.IsPublic)
                            Disconnect(sshError.Message, sshError.Reason);
                        else if (!(error is SocketException))
                            Disconnect(bt.cj(7810), qrwnk.qyxgw);
                    }
                }
                catch { }

                Close(error);
            }
            catch { }
        }

        /// <summary>
        /// The first call that completes marks the session closed, closes the channel and stops the
        /// timer under syncRoot. A later call returns before reaching the closed event again. The
        /// connection is notified outside the lock, and handler exceptions are logged.
        /// </summary>
        private void Close(Exception error)
        {
            try
            {
                lock (syncRoot)
                {
                    if (disposed)
                        return;

                    status = idrad.nqvak;
                    state = khtcc.ehnpb;

                    channel.tsqer();
                    timer.Dispose();

                    disposed = true;
                }

                if (connection != null)
                    connection.ymewf();
            }
            catch (Exception ex)
            {
                ddunb(amfpc.qbuke, ex.Message);
            }

            try
            {
                EventHandler<gbgqt<Exception>> handler = closedHandler;
                if (handler != null)
                    handler(this, new gbgqt<Exception>(error));
            }
            catch (Exception ex)
            {
                this.dhpqh(amfpc.qbuke, bt.cj(14814), ex);
            }
        }

        /// <summary>
        /// State order: initial, awaiting the peer's version, before the first keys, keys
        /// established, disconnecting, and closed. gigas and ProcessInput switch on these values.
        /// </summary>
        internal enum khtcc
        {
            jfeiy,
            qdvmn,
            cdfvh,
            mghee,
            vkswm,
            ehnpb,
        }

        /// <summary>
        /// Carries the buffer positions captured when a read is issued, so the completion callback
        /// can tell whether enough data has arrived.
        /// </summary>
        private sealed class ReceiveState
        {
            public qqbfi Owner;
            public int Offset;
            public int End;
            public int Required;

            internal void Complete(SocketException error, int received)
            {
                this.Owner.OnReceive(Offset, End, Required, received, error);
            }
        }

        /// <summary>
        /// Timer period in milliseconds. VersionTimeout and KeyExchangeTimeout are in seconds and
        /// are compared against idle time.
        /// </summary>
        private const int TimerPeriod = 20 * 1000;
        private const int VersionTimeout = 30;
        private const int KeyExchangeTimeout = 120;

        /// <summary>
        /// Guards state, the key-exchange fields, the connection swap and the whole send path in
        /// gigas.
        /// </summary>
        private readonly object syncRoot;

        private readonly resrw channel;

        private readonly Type logType;
        private readonly int logId;
        private readonly ghwpf role;
        private readonly Timer timer;
        private readonly int number;
        private wmibe sessionInfo = null;

        private readonly DateTime createdUtc;
        private readonly EndPoint localEndPoint;
        private readonly EndPoint remoteEndPoint;
        /// <summary>
        /// Set only while ProcessPacket dispatches a packet. gigas compares it with the current
        /// thread to decide whether to log errors itself.
        /// </summary>
        private Thread dispatchThread;
        /// <summary>
        /// Zero when the next packet's header has not been decoded. Otherwise it holds the full
        /// length of the packet being awaited.
        /// </summary>
        private int packetLength;

        private readonly tmqfh receiveBuffer;
        private bzega inboundCipher;
        private readonly qhsos ignoreMessage;
        private readonly tmqfh sendBuffer;
        private byte[] outputBuffer;
        private bzega outboundCipher;
        private khtcc state = khtcc.jfeiy;

        private idrad status = idrad.ysede;
        private string remoteVersion = null;
        private string localVersion = null;

        private int maxPacketLength;

        /// <summary>
        /// When set, gigas holds messages of type 50 and above while a rekey runs. Both this flag
        /// and skipRekey are set by ReadVersion from the peer's version string.
        /// </summary>
        private bool holdDuringKeyExchange;
        private bool skipRekey;

        private byte[] remoteVersionBytes = null;
        private byte[] localVersionBytes = null;
        private byte[] sessionId = null;

        /// <summary>
        /// Both inits are kept until OnKeysChanged because key-exchange completion needs them.
        /// remoteKexInit being non-null marks a peer init as already received.
        /// </summary>
        private exaas localKexInit = null, remoteKexInit = null;
        private rkgcf keyExchange = null;
        private ycozq authentication = null;
        private pvzpf connection = null; 
        private bool disposed;

        /// <summary>
        /// keyExchangeTick marks the end of the last key exchange. lastActivityTick is updated on
        /// every packet sent or received, and lastDataTick only on the two data message types.
        /// </summary>
        private int keyExchangeTick;
        private int lastActivityTick;
        private int lastDataTick;
        /// <summary>
        /// Reset at each key-exchange start and end. Outgoing plaintext lengths and incoming raw
        /// byte counts both add to it.
        /// </summary>
        private long bytesSinceKeyExchange;

        private opdug logger;

        private bool idleCountsDataOnly;

        private int idleTimeout;

        private int keepAliveInterval;

        private int authenticationTimeout;

        private int rekeyInterval;

        private long rekeyBytes;

        private bool startKeyExchangeEarly;

        private EventHandler keyExchangeDone;

        private EventHandler authenticated;

        private EventHandler<gbgqt<Exception>> closedHandler;

        private object tag;
        private bool extraOption;
    }
}
