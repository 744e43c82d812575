/*
 * Implements one server-side SSH connection-layer channel. It tracks the local and remote channel
 * numbers, both flow-control windows and a set of state flags, turns outbound data and control
 * messages into packets, and dispatches inbound channel packets. Shell, exec and subsystem
 * requests create a subsystem through the factory, and received data is written into it. The local
 * window is then re-opened from the subsystem's free buffer space. Outbound data is split into
 * pieces no larger than the maximum packet size or the remote window, which the peer grows with
 * window-adjust messages. State flags change only under syncRoot, while the single reusable packet
 * is filled and handed to the session under its own lock.
 */
namespace kjxap {
    using System;
    using Rebex;
    using Rebex.Net.Protocols.Ssh;

    internal class bpnyc : jumdi, chzmq {

        /// <summary>
        /// Local channel number.
        /// </summary>
        public int jsbzu {
            get {
                return localChannel;
            }
        }

        /// <summary>
        /// Remote channel number.
        /// </summary>
        public int eknpx {
            get {
                return remoteChannel;
            }
        }

        // local channel number
        private readonly int localChannel;

        // remote channel number
        private readonly int remoteChannel;

        /// <summary>
        /// One packet object is reused for every outbound message of this channel, and every
        /// fill-and-send happens under lock(packet) so two senders cannot overwrite each other's
        /// contents in between.
        /// </summary>
        private readonly bpnyc.ChannelPacket packet;
        private readonly ydsmh session;
        private readonly ekeht subsystemFactory;
        /// <summary>
        /// Creation time in UTC, exposed through jumdi.jnain.
        /// </summary>
        private readonly DateTime created;

        // maximum size of a outbound packet
        private readonly uint maxPacketSize;

        // local window size
        private long localWindow;
        // remote window size
        private long remoteWindow;

        // received bytes
        private long bytesReceived;
        // transmitted bytes
        private long bytesSent;

        /// <summary>
        /// Bit flags: lubka once a subsystem is running, ivjgg after our EOF, fkmxu after our
        /// close, ifohv after the peer's EOF, npvti after the peer's close, and utqbu once fpqfh
        /// marks the channel closed. Zero means nothing has started, which StartSubsystem and lpqmu
        /// require.
        /// </summary>
        private ylnab state;
        private zxzkn subsystem;
        /// <summary>
        /// Set by an accepted pty-req. Window-change is refused while it is null, and it is passed
        /// to the subsystem together with the dimensions.
        /// </summary>
        private string terminalType;
        private int columns;
        private int rows;

        /// <summary>
        /// Guards state and the window counters; every send in this class happens after it is
        /// released.
        /// </summary>
        private object syncRoot = new object();

        /// <summary>
        /// Either message can describe the peer. With useConfirmAsRemote the confirmation supplies
        /// the remote channel, window and packet size and the open request supplies the local ones;
        /// otherwise the roles are swapped.
        /// </summary>
        internal bpnyc(ydsmh session, ekeht subsystemFactory, pdath open, pszzr confirm, bool useConfirmAsRemote) {
            this.created = DateTime.Now.ToUniversalTime();

            if (useConfirmAsRemote) {
                this.remoteChannel = confirm.ppclb;
                this.remoteWindow = confirm.svetg;
                this.localChannel = open.nafqs;
                this.localWindow = open.zcsuj;
                // The peer's maximum packet size is clamped to 256..32768 bytes, so 100000 becomes
                // 32768 and 100 becomes 256.
                this.maxPacketSize = Math.Min(32768U, Math.Max(confirm.jnadr, 256U));
            } else {
                this.remoteChannel = open.nafqs;
                this.remoteWindow = open.zcsuj;
                this.localChannel = confirm.ppclb;
                this.localWindow = confirm.svetg;
                this.maxPacketSize = Math.Min(32768U, Math.Max(open.haoej, 256U));
            }

            // The packet is bound to the remote channel number, because outbound channel messages
            // carry the recipient's number.
            this.packet = new bpnyc.ChannelPacket(this.remoteChannel);
            this.session = session;
            this.subsystemFactory = subsystemFactory;
        }

        /// <summary>
        /// Sends our close at most once, optionally preceded by an exit-status request, and does
        /// nothing after an earlier call or once the channel is marked closed. The flag is set
        /// under the lock, but the messages are sent after the lock is released.
        /// </summary>
        public void fstll(int? exitStatus) {

            lock (syncRoot) {
                if ((state & ylnab.fkmxu) == ylnab.fkmxu) {
                    // already sent
                    return;
                }

                if ((state & ylnab.utqbu) == ylnab.utqbu) {
                    // already closed
                    return;
                }

                state |= ylnab.fkmxu;
            }

            if (exitStatus.HasValue) {
                ppsyt request = new ppsyt("exit-status", exitStatus.Value);
                SendRequest(request);
            }

            SendMessage(ygmcl.zmlub);
        }

        /// <summary>
        /// Sends our EOF only once; after it vunhy refuses further data because the ivjgg flag is
        /// set.
        /// </summary>
        public void whhrv() {

            lock (syncRoot) {
                if ((state & ylnab.ivjgg) == ylnab.ivjgg) {
                    // already sent
                    return;
                }

                if ((state & ylnab.utqbu) == ylnab.utqbu) {
                    // already closed
                    return;
                }

                state |= ylnab.ivjgg;
            }

            SendMessage(ygmcl.otxkb);
        }

        /// <summary>
        /// Sends data for transmission over the channel.
        /// </summary>
        public int vunhy(int dataType, byte[] buffer, int offset, int count) {

            // Each round reserves min(maxPacketSize, count, remoteWindow) bytes under the lock and
            // then sends them in one packet. Example: 70000 bytes with packet size 32768 and
            // window 50000 sends 32768, then 17232, then stops on the empty window and returns
            // 50000, so the caller must resend the rest. A dataType of -1 means ordinary data; any
            // other value is sent as extended data with that type code.
            xpwsl.szqpf(buffer, offset, count);

            int sendBytes = 0;
            int saveBytes;

            while (count > 0) {
                lock (syncRoot) {
                    // Once closed, the unsent remainder is counted as handled, so the return
                    // equals the original count.
                    if ((state & ylnab.utqbu) == ylnab.utqbu) {
                        // channel closed, the remaining data is dropped
                        return sendBytes + count;
                    }

                    // Requires the running flag and no EOF sent by us; any other combination,
                    // including a channel that never started, throws.
                    if ((state & (ylnab.lubka | ylnab.ivjgg)) != ylnab.lubka) {
                        throw new SshException(false, zqqad.bgtik, "Data cannot be sent in the current channel state.");
                    }

                    // An empty window ends the loop early and returns a short count.
                    if (remoteWindow == 0L) {
                        // remote window is full waiting for adjustment
                        break;
                    }

                    // send as much bytes as possible
                    saveBytes = (int)Math.Min(Math.Min(maxPacketSize, count), remoteWindow);
                    // The window is reduced before the send and under the lock, so concurrent
                    // writers cannot spend the same window twice.
                    remoteWindow -= saveBytes;
                }

                lock (packet) {
                    packet.SetData(dataType, buffer, offset, saveBytes);
                    this.session.ggzah(this.packet, null);
                }

                sendBytes += saveBytes;
                bytesSent += saveBytes;

                offset += saveBytes;
                count -= saveBytes;
            }

            return sendBytes;
        }

        /// <summary>
        /// Writes a sequence of bytes to a current channel.
        /// </summary>
        public int jmxyb(byte[] buffer, int offset, int count) {
            // -1 selects ordinary channel data instead of extended data.
            return vunhy(-1, buffer, offset, count);
        }

        /// <summary>
        /// Sends a message that carries nothing after the channel number, such as EOF, close,
        /// success or failure.
        /// </summary>
        private void SendMessage(ygmcl type) {

            lock (packet) {
                packet.SetType(type);
                this.session.ggzah(this.packet, null);
            }
        }

        /// <summary>
        /// Used for requests and window adjusts; the packet type comes from the message itself.
        /// </summary>
        private void SendRequest(nfzje message) {

            lock (packet) {
                packet.SetMessage(message);
                this.session.ggzah(this.packet, null);
            }
        }

        /// <summary>
        /// Writes given data into the SubSystem, triggers [OnDataReceived] event.
        /// </summary>
        private void WriteToSubsystem(byte[] buffer, int offset, int count) {
            // After the subsystem takes the bytes, nfldd checks whether enough space is free for a
            // window adjust.
            subsystem.zmavy(buffer, offset, count);
            nfldd();
        }

        /// <summary>
        /// Re-opens the local window to the subsystem's free space (orayl), but only once the
        /// window has fallen below half of that space, so small reads do not each cause an adjust.
        /// Example: free 65536 and window 20000 sends an adjust of 45536 and sets the window to
        /// 65536; with window 40000 nothing is sent. If free is smaller than the window, nothing
        /// changes.
        /// </summary>
        public void nfldd() {
            uint sendBytes = 0U;

            lock (syncRoot) {
                int free = this.subsystem.orayl;
                if (free >= localWindow) {
                    if (localWindow < free / 2) {
                        sendBytes = (uint)(free - localWindow);
                        localWindow = free;
                    }
                }
            }

            // The adjust is sent outside the lock, after the window counter was already raised.
            if (sendBytes > 0) {
                cnxeu adjust = new cnxeu(sendBytes);
                SendRequest(adjust);
            }
        }

        /// <summary>
        /// Returns false only if the channel already started or already has a subsystem, leaving
        /// the failure reply to the caller. On every other outcome, including a factory or
        /// initialization failure, it has already logged and replied itself and returns true.
        /// </summary>
        private bool StartSubsystem(string name, string command, bool wantReply) {
            string message;

            lock (syncRoot) {
                if (state != 0) {
                    return false;
                }

                // SubSystem has already been created.
                if (subsystem != null) {
                    return false;
                }
            }

            bool m = false;
            try {
                // The factory may return null with an explanation in message, and an exception's
                // text is used the same way. The new subsystem gets the terminal settings from any
                // earlier pty-req before it is started.
                subsystem = subsystemFactory.svjkm(name, command, out message);
                if (subsystem != null) {
                    subsystem.ourpw(terminalType, this.columns, this.rows);
                    subsystem.dilnx(this, command);
                    m = true;
                }
            } catch (Exception e) {
                message = e.ToString();
            }

            if (!m) {
                session.olqaz(LogLevel.Error, "Error while initializing subsystem ({0}{1}{2}): {3}", name, command == null ? "" : ", ", command, message);

                if (wantReply) {
                    SendMessage(ygmcl.xzgjb);
                }
                return true;
            }

            // The running flag is set and the subsystem started under the lock, then the window is
            // opened before the success reply goes out.
            lock (syncRoot) {
                state |= ylnab.lubka;
                subsystem.chfam();
            }

            nfldd();

            if (wantReply) {
                SendMessage(ygmcl.icsbk);
            }

            return true;
        }

        /// <summary>
        /// Attaches a subsystem supplied by other code rather than by a channel request. The rules
        /// match StartSubsystem: only once, and only while the state is still zero; false means
        /// refused.
        /// </summary>
        internal bool lpqmu(zxzkn newSubsystem) {
            if (newSubsystem == null) {
                throw new ArgumentNullException("subsystem");
            }

            lock (syncRoot) {
                // new subsystem can not be assigned anymore
                if (state != 0) {
                    return false;
                }

                // already have a subsystem, can be assigned only once
                if (subsystem != null) {
                    return false;
                }

                subsystem = newSubsystem;
                state |= ylnab.lubka;
                subsystem.chfam();
            }

            nfldd();

            return true;
        }

        /// <summary>
        /// Handles one inbound channel message; sequenceNumber is used only to answer a type this
        /// switch does not handle. Any packet after the channel is marked closed is an error.
        /// </summary>
        internal void bhsqn(ygmcl type, fedld data, int sequenceNumber) {

            if ((state & ylnab.utqbu) == ylnab.utqbu) {
                throw new SshException(true, zqqad.bgtik, "Received packet in an unsuitable channel state.");
            }

            switch (type) {

                case ygmcl.eeubv: {

                    // Adds the peer's grant; a total above uint.MaxValue is a protocol error, for
                    // example a window of 4294967000 plus 1000.
                    uint v = data.pzuea();

                    lock (syncRoot) {
                        remoteWindow += (long)((ulong)v);
                        if (remoteWindow > uint.MaxValue) {
                            throw new SshException(true, zqqad.xbncm, "Remote window size overflow.");
                        }
                    }

                    break;
                }

                case ygmcl.bblma:
                case ygmcl.iriib: {
                    if (type == ygmcl.bblma) {
                        // skip "data-type-code" of 'extended data' (ssh specific)
                        data.yhyqe();
                    }

                    // Payload length; a zero-length packet is accepted without touching the window
                    // or the subsystem.
                    int v = data.yhyqe();
                    if (v == 0) {
                        // keep-alive received
                        break;
                    }

                    lock (syncRoot) {

                        // Data is accepted only while the channel is running and before the peer's
                        // EOF.
                        if ((state & (ylnab.lubka | ylnab.ifohv)) != ylnab.lubka) {
                            // receiving of successive data is not allowed
                            throw new SshException(true, zqqad.xbncm, "Received data in an unsuitable channel state.");
                        }

                        // The peer must stay within the window we granted; after this the window
                        // shrinks by v until nfldd re-opens it.
                        if (v > localWindow) {
                            throw new SshException(true, zqqad.xbncm, "Received too much data, exceeding the local window size.");
                        }

                        localWindow -= v;
                        bytesReceived += v;
                    }

                    // Passes the reader's buffer at its current position, then skips v bytes so
                    // the reader ends after the payload.
                    this.WriteToSubsystem(data.yenqz(), data.mlgad, v);
                    data.gkvvt(v);

                    break;
                }

                // The peer's EOF is recorded once, and a second one is an error. Without a
                // subsystem there is nothing to drain, so our close is sent at once; otherwise the
                // subsystem is told through ssmuq.
                case ygmcl.otxkb: {
                    lock (syncRoot) {
                        if ((state & ylnab.ifohv) == ylnab.ifohv) {
                            // duplicate message
                            throw new SshException(true, zqqad.xbncm, "Received EOF in an unsuitable channel state.");
                        }

                        state |= ylnab.ifohv;
                    }

                    if (this.subsystem == null) {
                        // no subsystem, respond right away
                        fstll(null);
                    } else {
                        this.subsystem.ssmuq();
                    }

                    break;
                }

                // The peer's close is recorded once. The break inside the lock leaves the switch
                // when there is no subsystem; otherwise the subsystem is told outside the lock.
                case ygmcl.zmlub: {
                    lock (syncRoot) {
                        if ((state & ylnab.npvti) == ylnab.npvti) {
                            // duplicate message
                            throw new SshException(true, zqqad.xbncm, "Received EOF in an unsuitable channel state.");
                        }

                        this.state |= ylnab.npvti;

                        if (this.subsystem == null) {
                            break;
                        }
                    }

                    this.subsystem.usgfg();
                    break;
                }

                // A true caffx means the peer wants a reply, and each branch sends success or
                // failure only in that case.
                case ygmcl.fwzfn: {
                    ppsyt request = new ppsyt(data);
                    this.session.olqaz(LogLevel.Info, "Received SSH_MSG_CHANNEL_REQUEST: {0}('{1}').", request.hygnv, request.iguec);

                    switch (request.hygnv) {

                        // Shell passes neither name nor command, exec passes the command and
                        // subsystem passes the name. A false return means the channel was already
                        // in use, so the failure reply is sent here.
                        case "shell": {
                            if (this.StartSubsystem(null, null, request.caffx)) {
                                break;
                            }

                            if (request.caffx) {
                                SendMessage(ygmcl.xzgjb);
                            }

                            break;
                        }

                        case "exec": {
                            if (this.StartSubsystem(null, request.iguec, request.caffx)) {
                                break;
                            }

                            if (request.caffx) {
                                SendMessage(ygmcl.xzgjb);
                            }

                            break;
                        }

                        case "subsystem": {
                            if (this.StartSubsystem(request.iguec, null, request.caffx)) {
                                break;
                            }

                            if (request.caffx) {
                                SendMessage(ygmcl.xzgjb);
                            }
                            
                            break;
                        }

                        // A terminal can be requested only before a subsystem exists, and only
                        // with valid dimensions.
                        case "pty-req": {
                            if ((this.subsystem == null) && (SetDimensions(request))) {
                                this.terminalType = request.iguec;

                                if (request.caffx) {
                                    SendMessage(ygmcl.icsbk);
                                }

                                break;
                            }

                            if (request.caffx) {
                                SendMessage(ygmcl.xzgjb);
                            }

                            break;

                        }

                        // Resizing needs an earlier pty-req, and a running subsystem gets the new
                        // size at once.
                        case "window-change": {
                            if ((terminalType != null) && (SetDimensions(request))) {
                                if (this.subsystem != null) {
                                    this.subsystem.ourpw(this.terminalType, this.columns, this.rows);
                                }
                                if (request.caffx) {
                                    SendMessage(ygmcl.icsbk);
                                }
                                break;
                            }

                            if (request.caffx) {
                                SendMessage(ygmcl.xzgjb);
                            }

                            break;
                        }

                        default: {

                            if (request.caffx) {
                                SendMessage(ygmcl.xzgjb);
                            }

                            break;
                        }
                    }

                    break;
                }

                // Success and failure replies are treated as protocol errors on this channel.
                case ygmcl.icsbk:
                case ygmcl.xzgjb: {
                    throw new SshException(true, zqqad.xbncm, "Unexpected packet received.");
                }

                // Any other type is answered with a ksayq message carrying the packet's sequence
                // number.
                default: {
                    this.session.ggzah(new ksayq(sequenceNumber), null);
                    break;
                }
            }
        }

        /// <summary>
        /// Accepts 0..1024 for rows and columns and falls back to 25 rows or 80 columns for a value
        /// of 0 or 1. Example: 0 rows and 132 columns give 25 by 132, while 1025 rows rejects the
        /// whole request and keeps the old size.
        /// </summary>
        private bool SetDimensions(ppsyt request) {
            // dimenstions validation
            int newRows = request.gauei;
            int newColumns = request.rqmpv;
            if (newRows < 0 || newRows > 1024 || newColumns < 0 || newColumns > 1024) {
                return false;
            }

            // set dimensions, default if needed
            this.rows = newRows > 1 ? newRows : 25;
            this.columns = newColumns > 1 ? newColumns : 80;
            return true;
        }

        /// <summary>
        /// Marks the channel closed, so later sends drop their data and later inbound packets
        /// throw. The subsystem is then notified through usgfg outside the lock.
        /// </summary>
        internal void fpqfh() {

            lock (syncRoot) {
                state |= ylnab.utqbu;

                if (this.subsystem == null) {
                    return;
                }
            }

            this.subsystem.usgfg();
        }

        private enum InitState : int {
            None = 0,
            Started = 1
        }

        int chzmq.zciws {
            get {
                return localChannel;
            }
        }

        /// <summary>
        /// True once the peer's close has arrived.
        /// </summary>
        bool chzmq.hyruu {
            get {
                return (state & ylnab.npvti) == ylnab.npvti;
            }
        }

        /// <summary>
        /// Reports "none" while no subsystem exists.
        /// </summary>
        string jumdi.ddrcb {
            get {
                if (subsystem == null) { return "none"; }
                return subsystem.dgtyt;
            }
        }

        zxzkn jumdi.fkoiv {
            get {
                return subsystem;
            }
        }

        DateTime jumdi.jnain {
            get {
                return created;
            }
        }

        long jumdi.rtdzl {
            get {
                return bytesReceived;
            }
        }

        long jumdi.ezzkr {
            get {
                return bytesSent;
            }
        }

        string chzmq.hcbfc {
            get {
                return this.session.ldvbz;
            }
        }

        /// <summary>
        /// Sends ssh data in one packet.
        /// </summary>
        private class ChannelPacket : hlhql {

            // remote channel number
            private readonly int channel;

            // always set by higher-level methods
            private nfzje message;

            // these are directly set in 'send' operations
            private int dataType;
            private byte[] data;
            private int offset;
            private int length;

            /// <summary>
            /// Writes the channel number, then either the message body or, for data, the optional
            /// type code and the bytes. With neither set, only the number is written, as for EOF or
            /// close.
            /// </summary>
            protected override void cciyn(fedld writer) {
                writer.zfvgl(channel);

                if (message != null) {
                    message.vqifj(writer);
                    return;
                }

                if (data != null) {
                    if (dataType != -1) {
                        writer.zfvgl(dataType);
                    }

                    writer.zbbbj(data, offset, length);
                }
            }

            public ChannelPacket(int channel) : base(0) {
                this.channel = channel;
            }

            /// <summary>
            /// Clearing data makes cciyn write the message body, and the packet type is taken from
            /// the message.
            /// </summary>
            public void SetMessage(nfzje message) {
                this.message = message;
                this.data = null;
                this.tmmyp = message.mhpee;
            }

            public void SetType(ygmcl type) {
                message = null;
                data = null;
                tmmyp = type;
            }

            /// <summary>
            /// Keeps a reference to the caller's buffer along with its range and the data type. A
            /// data type of -1 selects the ordinary data packet type and any other value the
            /// extended type.
            /// </summary>
            public void SetData(int dataType, byte[] buffer, int offset, int count) {
                xpwsl.szqpf(buffer, offset, count);

                this.message = null;
                this.dataType = dataType;
                this.data = buffer;
                this.offset = offset;
                this.length = count;

                if (dataType == -1) {
                    this.tmmyp = ygmcl.iriib;
                } else {
                    this.tmmyp = ygmcl.bblma;
                }
            }

            /// <summary>
            /// True for data packets, type-only packets and messages that are not requests; for a
            /// request it equals the want-reply flag.
            /// </summary>
            public override bool drihl {
                get {
                    if (this.message == null) {
                        return true;
                    }

                    ppsyt request = this.message as ppsyt;
                    if (request == null) {
                        return true;
                    }

                    return request.caffx;
                }
            }
        }
    }
}
