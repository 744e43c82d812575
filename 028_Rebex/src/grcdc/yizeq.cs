/*
 * Tracks one server-side SSH channel: its two ids, flow-control windows in both directions, byte
 * counters and a bit-flag state, and links the channel's traffic to a ydmtz handler. Incoming
 * messages enter through vpxbt, which adjusts windows, passes data to the handler, records EOF and
 * close flags and dispatches requests such as shell, exec, subsystem, pty-req and window-change.
 * Outgoing data goes through vffgl, which cuts it into chunks bounded by the packet size and the
 * remote window. Every send fills and sends the single reused ChannelPacket under a lock on it,
 * while state and window changes are guarded by syncRoot.
 */
using System;
using Rebex.Net.Protocols.Ssh;

namespace grcdc {
    /// <summary>
    /// Represents a server-side SSH channel.
    /// </summary>
    class yizeq : sxnpx, pgsvb {
        private readonly int remoteChannelId;
        private readonly int localChannelId;
        /// <summary>
        /// One outgoing packet reused for every message on this channel; callers lock it from
        /// filling to sending so two senders cannot mix their fields.
        /// </summary>
        private readonly ChannelPacket packet;
        private readonly mkclj session;
        private readonly khoai protocol;
        private readonly DateTime createdAt;
        /// <summary>
        /// Clamped in the constructor to the range 256 to 32768.
        /// </summary>
        private readonly uint maxPacketSize;
        /// <summary>
        /// Bytes the peer may still send; lowered by incoming data in vpxbt and raised again by
        /// vrwmz.
        /// </summary>
        private long localWindow;
        /// <summary>
        /// Bytes this side may still send; spent by vffgl and raised by incoming ykioo messages.
        /// </summary>
        private long remoteWindow;
        private long bytesReceived;
        private long bytesSent;
        /// <summary>
        /// Bit flags set with |= and tested by mask; zero means no handler has started and nothing
        /// has been closed, which StartSubsystem and kfyzx require.
        /// </summary>
        private ytxyk state;
        private ydmtz subsystem;
        /// <summary>
        /// Set by a pty-req; window-change requests are only accepted once this is non-null.
        /// </summary>
        private string terminalType;
        /// <summary>
        /// Filled only by ReadTerminalSize; without a pty-req they stay 0 and are passed to the
        /// handler as 0.
        /// </summary>
        private int terminalColumns;
        private int terminalRows;
        private readonly object syncRoot = new object();
        /// <summary>
        /// Gets remote channel id.
        /// </summary>
        public int hcuka {
            get { return remoteChannelId; }
        }

        /// <summary>
        /// Gets local channel id.
        /// </summary>
        public int dtfph {
            get { return localChannelId; }
        }

        bool pgsvb.dwlau {
            get {
                // True once a jakan message has been received by vpxbt.
                return (state & ytxyk.ulefp) == ytxyk.ulefp;
            }
        }

        int pgsvb.hgsgj {
            get { return remoteChannelId; }
        }

        string sxnpx.yacld {
            get {
                if (subsystem == null)
                    return "[no subsystem]";
                return subsystem.imsgn;
            }
        }

        ydmtz sxnpx.uozae {
            get { return subsystem; }
        }

        DateTime sxnpx.bjxef {
            get { return createdAt; }
        }

        long sxnpx.ztlsx {
            get { return bytesReceived; }
        }

        long sxnpx.gauge {
            get { return bytesSent; }
        }

        string pgsvb.gjxry {
            get { return session.gjxry; }
        }

        /// <summary>
        /// localIsConfirm decides which message describes which side; the roles of the two messages
        /// for ids and windows swap between the branches, and the packet size comes from the
        /// message of the other side.
        /// </summary>
        internal yizeq(mkclj sessionCore, khoai owner, bziqf openMessage, noayv confirmMessage, bool localIsConfirm) {
            createdAt = DateTime.Now.ToUniversalTime();

            if (localIsConfirm) {
                localChannelId = confirmMessage.zokyt;
                remoteWindow = confirmMessage.mnfrt;
                remoteChannelId = openMessage.igvco;
                localWindow = openMessage.ursrb;
                // For example a size of 100 becomes 256 and 65536 becomes 32768.
                maxPacketSize = Math.Min(32768, Math.Max(confirmMessage.dbwkp, 256));
            } else {
                localChannelId = openMessage.igvco;
                remoteWindow = openMessage.ursrb;
                remoteChannelId = confirmMessage.zokyt;
                localWindow = confirmMessage.mnfrt;
                maxPacketSize = Math.Min(32768, Math.Max(openMessage.njqek, 256));
            }

            // Every message this packet writes starts with localChannelId.
            packet = new ChannelPacket(localChannelId);

            session = sessionCore;
            protocol = owner;
        }

        /// <summary>
        /// Sends ChannelClose message.
        /// </summary>
        /// <param name="exitStatus">Exit status to send before closing, or null to send none.</param>
        public void ztdvk(int? exitStatus) {
            // The check and the flag are set together under the lock so the close is sent at most
            // once, and never after an abort (ovdwl).
            lock (syncRoot) {
                if ((state & ytxyk.vkbey) == ytxyk.vkbey)
                    return;
                if ((state & ytxyk.ovdwl) == ytxyk.ovdwl)
                    return;
                state |= ytxyk.vkbey;
            }

            // The exit-status request is sent before the jakan message, so it reaches the peer
            // first.
            if (exitStatus != null) {
                SendRequest(new kprys("exit-status", exitStatus.Value));
            }

            SendMessage(pxzqr.jakan);
        }

        /// <summary>
        /// Sends EOF.
        /// </summary>
        public void ncyfr() {
            // qfnpn marks that EOF was sent; after it vffgl throws instead of writing.
            lock (syncRoot) {
                if ((state & ytxyk.qfnpn) == ytxyk.qfnpn)
                    return;
                if ((state & ytxyk.ovdwl) == ytxyk.ovdwl)
                    return;
                state |= ytxyk.qfnpn;
            }

            SendMessage(pxzqr.ppuvp);
        }

        /// <summary>
        /// Writes data.
        /// </summary>
        /// <param name="dataType">Extended data type, or -1 for ordinary data.</param>
        /// <param name="buffer"></param>
        /// <param name="off"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public int vffgl(int dataType, byte[] buffer, int off, int count) {
            lqvle.yqmdq(buffer, off, count);

            var written = 0;

            while (count > 0) {
                int chunk;

                lock (syncRoot) {
                    // An aborted channel reports the whole remaining count as written, so callers
                    // stop without an error.
                    if ((state & ytxyk.ovdwl) == ytxyk.ovdwl)
                        return written + count;

                    // Writing needs gkiqy set and qfnpn clear; any other combination throws.
                    if ((state & (ytxyk.gkiqy | ytxyk.qfnpn)) != ytxyk.gkiqy)
                        throw new SshException(false, hkrjb.bgmgw, "Channel closed.");

                    // With no remote window the call returns the count sent so far, possibly 0,
                    // leaving the rest to the caller.
                    if (remoteWindow == 0)
                        return written;

                    // Example: packet size 32768, count 50000, window 40000 gives a chunk of
                    // 32768; the next pass sends 7232, and the third finds the window at 0 and
                    // returns 40000.
                    chunk = (int) Math.Min(Math.Min((long)maxPacketSize, count), remoteWindow);
                    // The window is spent under the lock before sending, so concurrent writers
                    // cannot both use the same bytes.
                    remoteWindow -= chunk;
                }

                lock (packet) {
                    packet.SetData(dataType, buffer, off, chunk);
                    session.vovua(packet, null);
                }

                written += chunk;
                bytesSent += chunk;
                off += chunk;

                count -= chunk;
            }

            return written;
        }

        /// <summary>
        /// Writes <paramref name="count"/> data starting at offset <paramref name="off"/> from buffer <paramref name="buffer"/>
        /// to the channel's data stream.
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="off"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public int zpqqj(byte[] buffer, int off, int count) {
            return vffgl(-1, buffer, off, count);
        }

        /// <summary>
        /// Both helpers fill and send the shared packet under its lock, like the data path in
        /// vffgl.
        /// </summary>
        private void SendMessage(pxzqr messageType) {
            lock (packet) {
                packet.SetMessage(messageType);
                session.vovua(packet, null);
            }
        }

        private void SendRequest(kymns payload) {
            lock (packet) {
                packet.SetPayload(payload);
                session.vovua(packet, null);
            }
        }

        /// <summary>
        /// After the handler takes the bytes, vrwmz checks whether the window should be widened.
        /// </summary>
        private void OnDataReceived(byte[] buffer, int offset, int count) {
            subsystem.pvjlu(buffer, offset, count);
            vrwmz();
        }

        /// <summary>
        /// Sends a window adjustment to the remote side, if necessary.
        /// </summary>
        public void vrwmz() {
            // The window is raised only when it has fallen below half of the handler's available
            // space smwat, and then to that full value; e.g. available 65536 and window 20000 send
            // an adjustment of 45536, while a window of 40000 sends nothing.
            uint adjustment = 0;

            lock (syncRoot) {
                var available = subsystem.smwat;

                if (available >= this.localWindow) {
                    if (this.localWindow < (available / 2)) {
                        adjustment = (uint)(available - this.localWindow);
                        this.localWindow = available;
                    }
                }
            }

            // The adjustment is sent outside syncRoot, since sending takes the packet lock.
            if (adjustment > 0)
                SendRequest(new xycux(adjustment));
        }

        /// <summary>
        /// Returns false only when state or an existing handler forbids starting, letting vpxbt
        /// send the hljiv reply; on a creation failure it sends that reply itself and still returns
        /// true.
        /// </summary>
        private bool StartSubsystem(string name, string argument, bool wantReply) {
            lock (syncRoot) {
                if (state != 0)
                    return false;

                if (subsystem != null)
                    return false;
            }

            string error;
            bool started = false;
            // Exceptions from creating or setting up the handler become the error text, so a
            // failing handler is reported like a refused one.
            try {
                subsystem = protocol.ypwpc(name, argument, out error);
                if (subsystem != null) {
                    // Terminal settings from an earlier pty-req reach the handler before kasub is
                    // called.
                    subsystem.wtrfl(terminalType, terminalColumns, terminalRows);
                    subsystem.kasub(this, argument);
                    started = true;
                }
            } catch (Exception ex) {
                error = ex.ToString();
            }

            if (!started) {
                session.aziyh(scnxi.tsefscxgsozthatriz, "Subsystem creation failed for {0}.{1}{1}{2}",
                    name, argument == null ? "" : "%",
                        argument, error);

                if (wantReply)
                    SendMessage(pxzqr.hljiv);

                return true;
            }

            lock (syncRoot) {
                // gkiqy is set under the lock before qtscj runs, so data arriving afterwards
                // passes the check in vpxbt.
                state |= ytxyk.gkiqy;

                subsystem.qtscj();
            }

            // Offers the initial window based on the new handler's available space.
            vrwmz();

            if (wantReply)
                SendMessage(pxzqr.imfuy);

            return true;
        }

        /// <summary>
        /// Attaches a given handler without a channel request, under the same preconditions as
        /// StartSubsystem; returns false if the channel already has a state or a handler.
        /// </summary>
        internal bool kfyzx(ydmtz handler) {
            if (handler == null)
                throw new ArgumentNullException("subsystem");

            lock (syncRoot) {
                if (state != 0)
                    return false;

                if (subsystem != null)
                    return false;

                subsystem = handler;
                state |= ytxyk.gkiqy;
                subsystem.qtscj();
            }

            vrwmz();
            return true;
        }

        /// <summary>
        /// Handles one incoming channel message; sequence is used only to answer unknown message
        /// types.
        /// </summary>
        internal void vpxbt(pxzqr messageType, zrlhz reader, int sequence) {
            if ((state & ytxyk.ovdwl) == ytxyk.ovdwl)
                throw new SshException(true, hkrjb.bgmgw, "Channel aborted.");

            switch (messageType) {
                case pxzqr.ykioo:
                    uint increment = reader.aqsuu();
                    lock (syncRoot) {
                        remoteWindow += increment;

                        // The sum is kept in a long so overflow past uint.MaxValue can be
                        // detected; e.g. window 4294967000 plus 1000 throws.
                        if (remoteWindow > uint.MaxValue)
                            throw new SshException(true, hkrjb.oijno, "ChannelWindowAdjust overflow.");
                    }
                    break;

                case pxzqr.tpinx:
                case pxzqr.qrwyo:
                    // Only the tpinx variant carries a data type, which is read and discarded
                    // here.
                    if (messageType == pxzqr.tpinx)
                        reader.zpqvq();        // data type

                    int length = reader.zpqvq();
                    // An empty data message returns before the state and window checks.
                    if (length == 0)
                        return;

                    lock (syncRoot) {
                        // Data is accepted only while gkiqy is set and kuhkb, the peer's EOF, is
                        // clear.
                        if ((state & (ytxyk.gkiqy | ytxyk.kuhkb)) != ytxyk.gkiqy)
                            throw new SshException(true, hkrjb.oijno, "Channel closed.");

                        // Sending more than the window is fatal; e.g. window 1000 and length 1500
                        // throws.
                        if (length > localWindow)
                            throw new SshException(true, hkrjb.oijno, "Unexpected DATA.");

                        localWindow -= length;
                        bytesReceived += length;
                    }

                    // The handler is given the reader's own buffer at offset bbdql, so no copy is
                    // made here.
                    OnDataReceived(reader.tuijn(), reader.bbdql, length);
                    reader.nimed(length);
                    break;

                case pxzqr.ppuvp:
                    lock (syncRoot) {
                        if ((state & ytxyk.kuhkb) == ytxyk.kuhkb)
                            throw new SshException(true, hkrjb.oijno, "Duplicate EOF.");

                        state |= ytxyk.kuhkb;
                    }

                    // With no handler, the peer's EOF closes the channel at once, without an exit
                    // status.
                    if (subsystem == null) {
                        ztdvk(null);
                    } else
                        subsystem.nkxea();

                    break;

                case pxzqr.jakan:
                    lock (syncRoot) {
                        if ((state & ytxyk.ulefp) == ytxyk.ulefp)
                            throw new SshException(true, hkrjb.oijno, "Duplicate EOF.");
                        state |= ytxyk.ulefp;
                        // With no handler there is nothing to notify beyond setting the flag.
                        if (subsystem == null)
                            return;
                    }

                    subsystem.mukvm();
                    break;

                case pxzqr.jfqtd:
                    var request = new kprys(reader);

                    session.aziyh(scnxi.vflyragrmav, "Received subsystem request {0} '{1}'.",
                        request.hxvmf, request.ykieb);

                    switch (request.hxvmf) {
                        case "shell":
                            // shell passes neither name nor argument, exec passes only the
                            // argument and subsystem only the name; protocol.ypwpc resolves each.
                            if (StartSubsystem(null, null, request.neepf)) {
                                return;
                            }
                            break;

                        case "exec":
                            if (StartSubsystem(null, request.ykieb, request.neepf)) {
                                return;
                            }
                            break;

                        case "subsystem":
                            if (StartSubsystem(request.ykieb, null, request.neepf)) {
                                return;
                            }
                            break;

                        case "pty-req":
                            // A pty-req is accepted only before a handler exists and with sizes
                            // ReadTerminalSize allows; ykieb becomes the terminal type.
                            if (subsystem == null && ReadTerminalSize(request)) {
                                terminalType = request.ykieb;

                                if (request.neepf)
                                    SendMessage(pxzqr.imfuy);
                                return;
                            }
                            break;

                        case "window-change":
                            // A window-change needs a prior pty-req and is forwarded to a running
                            // handler.
                            if (terminalType != null && ReadTerminalSize(request)) {
                                if (subsystem != null)
                                    subsystem.wtrfl(terminalType, terminalColumns, terminalRows);
                                if (request.neepf)
                                    SendMessage(pxzqr.imfuy);
                                return;
                            }
                            break;

                        default:
                            break;
                    }

                    // Any request not handled above, or refused, gets hljiv when the peer wants a
                    // reply.
                    if (request.neepf)
                        SendMessage(pxzqr.hljiv);
                    break;

                case pxzqr.imfuy:
                case pxzqr.hljiv:
                    // Treated as a fatal protocol error.
                    throw new SshException(true, hkrjb.oijno, "Unexpected request success/failure.");

                default:
                    // Unknown message types are answered with mfckx built from the message's
                    // sequence number.
                    session.vovua(new mfckx(sequence), null);
                    break;
            }
        }

        /// <summary>
        /// Sizes outside 0 to 999 reject the request; 0 and 1 fall back to defaults, so rows 0 and
        /// columns 132 give 25 rows and 132 columns.
        /// </summary>
        private bool ReadTerminalSize(kprys request) {
            int rows = request.vhckz;
            int columns = request.ukgxt;
            if (rows < 0 || rows > 999 || columns < 0 || columns > 999)
                return false;

            terminalRows = rows > 1 ? rows : 25;
            terminalColumns = columns > 1 ? columns : 80;

            return true;
        }

        /// <summary>
        /// Aborts the channel.
        /// </summary>
        internal void jwzej() {
            // After ovdwl is set, vffgl reports all data as written, ztdvk and ncyfr send nothing
            // and vpxbt throws; the handler is notified outside the lock.
            lock (syncRoot) {
                state |= ytxyk.ovdwl;
                if (subsystem == null)
                    return;
            }

            subsystem.mukvm();
        }

        enum PacketState {
            Idle = 0,
            Pending = 1
        }

        /// <summary>
        /// Each Set method leaves a payload, a data range or neither, and rsgiv writes the channel
        /// id followed by that content; a payload takes precedence over data.
        /// </summary>
        class ChannelPacket : aczgz {
            private readonly int channelId;

            private kymns payload;

            private int dataType;
            private byte[] data;
            private int offset;
            private int count;

            protected override void rsgiv(zrlhz writer) {
                writer.wgjcr(channelId);

                if (payload != null) {
                    payload.rsfyq(writer);
                    return;
                }

                if (data != null) {
                    // The data type is written only for extended data, matching the tpinx type
                    // chosen in SetData.
                    if (dataType != -1)
                        writer.wgjcr(dataType);

                    writer.qmszf(data, offset, count);
                }
            }
            public ChannelPacket(int id) : base(0) {
                channelId = id;
            }

            public void SetPayload(kymns request) {
                payload = request;
                data = null;
                // The message type is taken from the request itself.
                cbphu = request.fetjh;
            }

            public void SetMessage(pxzqr messageType) {
                payload = null;
                data = null;
                cbphu = messageType;
            }

            public void SetData(int type, byte[] buffer, int bufferOffset, int length) {
                lqvle.yqmdq(buffer, bufferOffset, length);
                payload = null;
                dataType = type;
                data = buffer;
                offset = bufferOffset;
                count = length;
                // Type -1 selects qrwyo for ordinary data; any other type selects tpinx.
                cbphu = type != -1 ? pxzqr.tpinx : pxzqr.qrwyo;
            }

            /// <summary>
            /// True for everything except a kprys payload, which reports its own neepf flag.
            /// </summary>
            public override bool qmroq {
                get {
                    if (payload == null)
                        return true;

                    kprys request = payload as kprys;
                    if (request == null)
                        return true;

                    return request.neepf;
                }
            }
        }
    }
}
