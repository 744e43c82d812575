/*
 * Holds the state of one SSH channel and drives its flow control and its requests in both
 * directions. A channel is built from an open packet and its confirmation, then bound to a BZA
 * subsystem in one of three ways: on this side through XEA.TD, which sends a request and waits for
 * the reply in KF; for a peer's request through InitializeSubsystem; or directly through GF.
 * Outgoing data goes through XD and is limited by the peer's window. Incoming packets reach KF
 * from the owning service, which checks and consumes the local window and passes data to the
 * subsystem, while BD reopens that window. REA flags in state record which EOFs and closes have
 * passed, and locker guards them.
 */
namespace Rebex.Net.Protocols.Ssh
{
    using System;
    using System.Collections.Generic;
    using Rebex.IO;
    using Rebex.Net.Protocols.Ssh.Packets;

    internal class GEA : XEA, UEA
    {
        private readonly int localChannelId;
        private readonly int remoteChannelId;
        private readonly object locker = new object();
        private readonly ChannelPacket packet;
        private readonly IFM manager;
        private readonly OEA owner;
        private readonly DateTime creationTime;
        private readonly uint maximumPacketSize;
        /// <summary>
        /// Bytes the peer may still send to us. KF reduces it and BD raises it.
        /// </summary>
        private long windowSize;
        /// <summary>
        /// Bytes we may still send. XD reduces it and window increases in KF raise it, both through
        /// Interlocked.
        /// </summary>
        private long remoteWindowSize;
        private long bytesReceived;
        private long bytesSent;
        private REA state;
        private BZA subsystem;
        /// <summary>
        /// Requests sent with a reply expected, kept in order. Each AF or MF reply dequeues one
        /// entry.
        /// </summary>
        private readonly System.Collections.Generic.Queue<PendingRequest> pendingRequests;
        /// <summary>
        /// Terminal settings from the peer's pty-req. They are passed to the subsystem when it is
        /// bound and again on window-change.
        /// </summary>
        private string terminal;
        private int terminalColumns;
        private int terminalRows;

        private enum PendingRequest
        {
            None,
            Subsystem
        }

        /// <summary>
        /// A single instance per channel is reused for every outgoing packet, with its type and
        /// body replaced by Set before each send. The Send methods and XD lock it, so only one
        /// set-and-send runs at a time.
        /// </summary>
        private class ChannelPacket : KEA
        {
            private readonly int recipient;
            private ChannelPayload message;
            private int channel;
            private byte[] data;
            private int offset;
            private int length;

            public ChannelPacket(int recipient)
                : base(default(YDM))
            {
                this.recipient = recipient;
            }

            protected override void DA(PX writer)
            {
                // Every packet begins with the peer's channel ID. After it comes either a payload
                // or raw data, and a channel value other than -1 is written as an extra field
                // before the data.
                writer.UD(recipient);

                if (message != null)
                {
                    message.Write(writer);
                }
                else if (this.data != null)
                {
                    if (this.channel != -1)
                        writer.UD(this.channel);

                    writer.GD(this.data, this.offset, this.length);
                }
            }

            public void Set(ChannelPayload data)
            {
                this.message = data;
                this.data = null;
                MA = data.PacketType;
            }

            public void Set(YDM type)
            {
                this.message = null;
                this.data = null;
                MA = type;
            }

            /// <summary>
            /// A channel of -1 selects ZD, a plain data packet. Any other value selects ED, and
            /// that value is written before the data.
            /// </summary>
            public void Set(int channel, byte[] data, int offset, int length)
            {
                CU.J(data, offset, length);

                this.message = null;
                this.channel = channel;
                this.data = data;
                this.offset = offset;
                this.length = length;

                if (channel == -1)
                {
                    MA = YDM.ZD;
                }
                else
                {
                    MA = YDM.ED;
                }
            }

            /// <summary>
            /// False only for a channel request whose WantReply is unset; every other packet
            /// reports true.
            /// </summary>
            public override bool FA
            {
                get
                {
                    if (message == null)
                        return true;

                    ChannelRequestPayload request = message as ChannelRequestPayload;
                    if (request == null)
                        return true;

                    return request.WantReply;
                }
            }
        }

        internal GEA(IFM manager, OEA sender, ChannelOpenPacket sourceInfo, ChannelOpenConfirmationPacket targetInfo, bool isLocal)
        {
            creationTime = DateTime.Now.ToUniversalTime();

            // isLocal means we sent the open packet, so our ID and initial window come from
            // sourceInfo and the peer's come from targetInfo. Otherwise the roles swap.
            if (isLocal)
            {
                this.remoteChannelId = targetInfo.SenderChannel;
                this.remoteWindowSize = targetInfo.InitialWindowSize;
                this.localChannelId = sourceInfo.SenderChannel;
                this.windowSize = sourceInfo.InitialWindowSize;
                // The peer's maximum packet size is clamped to the range 256..32768 and caps each
                // data chunk in XD. For example, an advertised 100 becomes 256, and an advertised
                // 1,000,000 becomes 32768.
                this.maximumPacketSize = Math.Min(32 * 1024, Math.Max(targetInfo.MaximumPacketSize, 256));
            }
            else
            {
                this.remoteChannelId = sourceInfo.SenderChannel;
                this.remoteWindowSize = sourceInfo.InitialWindowSize;
                this.localChannelId = targetInfo.SenderChannel;
                this.windowSize = targetInfo.InitialWindowSize;
                this.maximumPacketSize = Math.Min(32 * 1024, Math.Max(sourceInfo.MaximumPacketSize, 256));
            }

            // The packet always addresses the peer's channel ID.
            this.packet = new ChannelPacket(remoteChannelId);
            this.manager = manager;
            this.owner = sender;
            this.pendingRequests = new System.Collections.Generic.Queue<PendingRequest>();
        }

        /// <summary>
        /// The exit code the peer sent for this channel (client side), null while none came.
        /// </summary>
        internal int? ExitStatus { get; private set; }

        public int UF
        {
            get
            {
                return localChannelId;
            }
        }

        public int XF
        {
            get
            {
                return remoteChannelId;
            }
        }

        bool UEA.VD
        {
            // True once the peer's close has arrived.
            get { return (state & (REA.R)) == (REA.R); }
        }

        int UEA.RD
        {
            get { return manager.GF; }
        }

        int UEA.UD
        {
            get { return localChannelId; }
        }

        /// <summary>
        /// Returns "none" until a subsystem is bound, then the subsystem's TF.
        /// </summary>
        string XEA.YD
        {
            get
            {
                if (subsystem == null)
                {
                    return "none";
                }

                return subsystem.TF;
            }
        }

        BZA XEA.WD
        {
            get { return subsystem; }
        }

        DateTime XEA.OD
        {
            get { return creationTime; }
        }

        long XEA.HD
        {
            get { return bytesReceived; }
        }

        long XEA.CD
        {
            get { return bytesSent; }
        }

        string UEA.KD
        {
            get { return manager.YF; }
        }

        /// <summary>
        /// Sends our close once, preceded by an exit-status request when a code is given. It does
        /// nothing if the close was already sent or the channel was shut down. M is set before
        /// sending, so a repeated call returns early.
        /// </summary>
        public void LD(int? code)
        {
            lock (locker)
            {
                if ((state & REA.M) == REA.M)
                    return;

                if ((state & (REA.D)) == (REA.D))
                {
                    return;
                }

                state |= (REA.M);

                if (code != null)
                {
                    Send(new ChannelRequestPayload("exit-status", code.Value));
                }

                Send(YDM.DF);
            }
        }

        /// <summary>
        /// Sends our EOF once. After it, XD refuses further data because A is set.
        /// </summary>
        public void GD()
        {
            lock (locker)
            {
                if ((state & REA.A) == REA.A)
                    return;

                if ((state & (REA.D)) == (REA.D))
                {
                    return;
                }

                state |= (REA.A);
                Send(YDM.IF);
            }
        }

        /// <summary>
        /// Splits the buffer into chunks no larger than maximumPacketSize or the peer's remaining
        /// window, sends each through the shared packet, and returns how many bytes went out. It
        /// stops early when the window reaches zero, so a partial count leaves the rest for a later
        /// call after a window increase. Example: for 50000 bytes with a 32768 limit and a 40000
        /// window, chunks of 32768 and 7232 go out, the window drops to 0, and 40000 is returned.
        /// </summary>
        public int XD(int channel, byte[] buffer, int offset, int count)
        {
            CU.J(buffer, offset, count);

            int written = 0;

            while (count > 0)
            {
                int sendout;

                lock (locker)
                {
                    if ((state & (REA.D)) == (REA.D))
                    {
                        // After shutdown, the remaining bytes are counted as written without
                        // anything being sent.
                        return written + count;
                    }

                    // Data is allowed only once the subsystem runs (I) and before our EOF (A).
                    if ((state & (REA.I | (REA.A))) != (REA.I))
                    {
                        throw new AFM(false, ODM.C, "Data cannot be sent in the current channel state.");
                    }

                    if (remoteWindowSize == 0)
                    {
                        return written;
                    }

                    sendout = (int)Math.Min(Math.Min((long)maximumPacketSize, (long)count), remoteWindowSize);
                    // The window is reduced inside the state lock, together with the chunk sizing, and atomically: the receiving
                    // thread adds the peer's window adjustments meanwhile.
                    System.Threading.Interlocked.Add(ref remoteWindowSize, -sendout);
                }

                // The chunk is sent outside locker, so only the packet lock is held while TA
                // writes it.
                lock (this.packet)
                {
                    packet.Set(channel, buffer, offset, sendout);
                    manager.TA(this.packet);
                }

                written += sendout;
                bytesSent += sendout;
                offset += sendout;
                count -= sendout;
            }

            return written;
        }

        public int XD(byte[] buffer, int offset, int count)
        {
            return XD(-1, buffer, offset, count);
        }

        /// <summary>
        /// Used for control packets. The packet lock keeps them from interleaving with data chunks
        /// sent by XD.
        /// </summary>
        private void Send(YDM type)
        {
            lock (this.packet)
            {
                packet.Set(type);
                manager.TA(this.packet);
            }
        }

        /// <summary>
        /// Same as the overload above, but for a payload body.
        /// </summary>
        private void Send(ChannelPayload data)
        {
            lock (this.packet)
            {
                packet.Set(data);
                manager.TA(this.packet);
            }
        }

        /// <summary>
        /// Passes incoming data to the subsystem, then lets BD reopen the window if it has drained
        /// far enough.
        /// </summary>
        private void ProcessData(byte[] data, int offset, int length)
        {
            subsystem.PF(data, offset, length);
            BD();
        }

        /// <summary>
        /// Grows the local window back to the subsystem's WF, but only once the window has fallen
        /// below half of WF, and sends the difference as an ExitCodePayload. Example: with WF 32768
        /// and windowSize 10000, 10000 &lt; 16384, so 22768 is sent and windowSize becomes 32768;
        /// at windowSize 20000 nothing is sent. Right after binding, with an initial window of 0,
        /// the whole WF is sent.
        /// </summary>
        public void BD()
        {
            lock (locker)
            {
                uint count = 0;
                int newSize = subsystem.WF;

                if (newSize >= this.windowSize)
                {
                    if (this.windowSize < newSize / 2)
                    {
                        count = (uint)(newSize - this.windowSize);
                        this.windowSize = newSize;
                    }
                }

                if (count > 0)
                {
                    Send(new ExitCodePayload(count));
                }
            }
        }

        /// <summary>
        /// Binds a subsystem on our side and asks the peer to start it. This is allowed only while
        /// state is exactly K and no subsystem is bound. A subsystem whose TF is null, exec or
        /// shell starts a shell when context is null and an exec of context otherwise; any other TF
        /// is requested by that name. Data flows only after the success reply is handled in KF.
        /// </summary>
        void XEA.TD(BZA subsystem, string context)
        {
            string method;

            lock (locker)
            {
                if (state != REA.K)
                {
                    throw new AFM(true, ODM.C, "Subsystem cannot be requested in the current state.");
                }

                if (this.subsystem != null)
                {
                    throw new AFM(true, ODM.C, "Subsystem was already requested.");
                }

                this.subsystem = subsystem;
            }

            // JF and QF run outside the lock, before the request is sent.
            this.subsystem.JF(terminal, terminalColumns, terminalRows);

            switch (subsystem.TF)
            {
                case null:
                case "exec":
                case "shell":

                    this.subsystem.QF(this, context);

                    if (context == null)
                    {
                        method = "shell";
                    }
                    else
                    {
                        method = "exec";
                    }

                    break;

                default:

                    this.subsystem.QF(this, null);

                    context = subsystem.TF;
                    method = "subsystem";

                    break;
            }

            // The send and the enqueue share one hold of the lock, and KF dequeues under the same
            // lock. A reply therefore cannot be matched before its entry is queued.
            lock (this.locker)
            {
                ChannelRequestPayload packet = new ChannelRequestPayload(method, context);
                Send(packet);
                pendingRequests.Enqueue(PendingRequest.Subsystem);
            }
        }

        /// <summary>
        /// Serves a peer's shell, exec or subsystem request. The owner's Z builds the subsystem,
        /// which then receives the terminal settings and is started. It returns false, so the
        /// caller replies MF if a reply is wanted, when the state is not K, a subsystem already
        /// exists, Z returns null, or any step throws. Exceptions are logged, not rethrown.
        /// </summary>
        private bool InitializeSubsystem(string subsystemName, string execProgram, bool wantReply)
        {
            lock (locker)
            {
                if (state != REA.K)
                {
                    return false;
                }

                if (subsystem != null)
                {
                    return false;
                }
            }

            try
            {
                this.subsystem = owner.Z(subsystemName, execProgram);

                if (this.subsystem == null)
                {
                    return false;
                }

                this.subsystem.JF(terminal, terminalColumns, terminalRows);
                this.subsystem.QF(this, execProgram);
            }
            catch (Exception e)
            {
                manager.YA(
                    LogLevel.Error,
                    "Error while initializing subsystem ({0}, {1}): {2}",
                    subsystemName, execProgram, e);
                return false;
            }

            // Data is accepted only once the subsystem has started (I). BD then opens the local
            // window so the peer can begin sending, and the success reply follows.
            lock (locker)
            {
                state |= (REA.I);
                subsystem.NF();
                BD();

                if (wantReply)
                    Send(YDM.AF);
            }

            return true;
        }

        /// <summary>
        /// Binds an already built subsystem without any request to the peer, under the same state
        /// checks as InitializeSubsystem. The channel becomes ready for data at once.
        /// </summary>
        internal bool GF(BZA subsystem)
        {
            if (subsystem == null)
                throw new ArgumentNullException("subsystem");

            lock (locker)
            {
                if (state != REA.K)
                {
                    return false;
                }

                if (this.subsystem != null)
                {
                    return false;
                }
            }

            this.subsystem = subsystem;

            lock (locker)
            {
                state |= (REA.I);
                this.subsystem.NF();
                BD();
            }

            return true;
        }

        /// <summary>
        /// Handles one packet that the owning service has routed here after reading the recipient
        /// ID. Any packet arriving after shutdown throws.
        /// </summary>
        internal void KF(YDM type, PX from)
        {
            if ((state & (REA.D)) == (REA.D))
            {
                throw new AFM(true, ODM.C, "Received packet in an unsuitable channel state.");
            }

            switch (type)
            {
                case YDM.PD:
                    // A window increase. The sum is compared with uint.MaxValue after it has been
                    // added.
                    uint incoming = from.TD();
                    if (System.Threading.Interlocked.Add(ref remoteWindowSize, incoming) > uint.MaxValue)
                    {
                        throw new AFM(true, ODM.D, "Remote window size overflow.");
                    }
                    break;
                case YDM.ED:
                case YDM.ZD:
                    // ED carries an extra field before the length, which is read and discarded
                    // here.
                    if (type == YDM.ED)
                    {
                        from.CD();
                    }

                    int length = from.CD();

                    // Zero-length data is dropped without touching the window or the state.
                    if (length == 0)
                    {
                        return;
                    }

                    lock (locker)
                    {
                        // Data is accepted only while the subsystem runs and before the peer's
                        // EOF. Its length must fit the local window, which it then reduces.
                        if ((state & (REA.I | REA.V)) != (REA.I))
                        {
                            throw new AFM(true, ODM.D, "Received data in an unsuitable channel state.");
                        }

                        if (length < 0 || length > windowSize)
                        {
                            throw new AFM(true, ODM.D, "Received too much data, exceeding the local window size.");
                        }

                        windowSize -= length;
                        bytesReceived += length;
                    }

                    ProcessData(from.Q(), from.T, length);
                    from.Z(length);
                    break;
                case YDM.IF:
                    lock (locker)
                    {
                        if ((state & (REA.V)) == (REA.V))
                        {
                            throw new AFM(true, ODM.D, "Received EOF in an unsuitable channel state.");
                        }

                        // A second EOF throws. With no subsystem bound, our close is sent at once
                        // through LD.
                        state |= (REA.V);

                        if (subsystem == null)
                        {
                            LD(null);
                            return;
                        }
                    }

                    subsystem.ZF();
                    break;
                case YDM.DF:
                    lock (locker)
                    {
                        if ((state & (REA.R)) == (REA.R))
                        {
                            throw new AFM(true, ODM.D, "Received EOF in an unsuitable channel state.");
                        }

                        // A second close throws. The subsystem learns of the close through EF, and
                        // the owning service removes the ID afterwards.
                        state |= (REA.R);

                        if (subsystem == null)
                        {
                            return;
                        }
                    }

                    subsystem.EF();
                    break;
                case YDM.FF:
                    {
                        ChannelRequestPayload request = new ChannelRequestPayload(from);
                        bool handled;

                        // Each case reports whether the request was handled. An unhandled request
                        // gets an MF reply only when the peer wants one.
                        switch (request.RequestName)
                        {
                            case "shell":
                                handled = InitializeSubsystem(null, null, request.WantReply);
                                break;
                            case "exec":
                                handled = InitializeSubsystem(null, request.Argument, request.WantReply);
                                break;
                            case "subsystem":
                                handled = InitializeSubsystem(request.Argument, null, request.WantReply);
                                break;
                            case "pty-req":
                                // pty-req is accepted only before a subsystem is bound, since the
                                // settings are passed on at binding.
                                handled = subsystem == null;
                                if (handled)
                                {
                                    terminal = request.Argument;
                                    terminalColumns = request.Columns;
                                    terminalRows = request.Rows;
                                    if (request.WantReply)
                                        Send(YDM.AF);
                                }
                                break;
                            case "exit-status":
                                // the exit code of the command run on the client's channel
                                ExitStatus = request.ExitStatus;
                                handled = true;
                                break;
                            case "window-change":
                                // window-change needs an earlier pty-req, and the new size reaches
                                // a bound subsystem at once.
                                handled = terminal != null;
                                if (handled)
                                {
                                    terminalColumns = request.Columns;
                                    terminalRows = request.Rows;
                                    if (this.subsystem != null)
                                        this.subsystem.JF(terminal, terminalColumns, terminalRows);

                                    if (request.WantReply)
                                        Send(YDM.AF);
                                }
                                break;
                            default:
                                handled = false;
                                break;
                        }

                        if (!handled && request.WantReply)
                            Send(YDM.MF);
                    }
                    break;
                case YDM.AF:
                case YDM.MF:
                    {
                        // A reply with nothing queued leaves action at None, which throws below.
                        PendingRequest action = PendingRequest.None;

                        lock (locker)
                        {
                            if (this.pendingRequests.Count > 0)
                                action = this.pendingRequests.Dequeue();
                        }

                        switch (action)
                        {
                            case PendingRequest.Subsystem:
                                // Success starts data flow the same way InitializeSubsystem does.
                                // Failure is reported to the subsystem through EF.
                                if (type == YDM.AF)
                                {
                                    lock (locker)
                                    {
                                        state |= (REA.I);
                                    }

                                    subsystem.NF();
                                    BD();
                                }
                                else
                                {
                                    subsystem.EF();
                                }
                                break;
                            default:
                                throw new AFM(true, ODM.D, "Unexpected packet received.");
                        }

                        break;
                    }

                default:

                    throw new AFM(true, ODM.D, "Unknown packet received.");
            }
        }

        /// <summary>
        /// Marks the channel shut down, after which LD, GD and XD send nothing and KF throws. Any
        /// bound subsystem is then told through EF. The owning service's C calls it for each opened
        /// channel.
        /// </summary>
        internal void YF()
        {
            lock (locker)
            {
                state |= (REA.D);

                if (subsystem == null)
                {
                    return;
                }
            }

            subsystem.EF();
        }
    }
}
