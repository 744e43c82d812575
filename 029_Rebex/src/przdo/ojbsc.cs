/*
 * Runs an SSH client session over a socket-like connection: it exchanges identification lines,
 * negotiates and installs ciphers and MACs, frames packets through an encoder and decoder,
 * authenticates the user and opens channels and remote forwarding listeners. After connecting,
 * ExchangeVersions hands over to ExchangeKeys, which starts a background reader that decodes each
 * packet and routes it to the transport or authentication queue, a channel, a listener or a
 * pending global request. Callers needing a reply block in gjdwr on pooled events that the reader
 * sets after every handled packet. The state field, guarded by syncRoot, gates sending and
 * waiting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rebex.Security.Certificates;

namespace przdo
{
    public class ojbsc : kykyy, fhppj, IDisposable
    {
        /// <summary>Default port used for SSH protocol (TCP/22).</summary>
        public const int jibni = 22;
        internal const string nwfon = "SshSession";
        /// <summary>
        /// Operation timeout in milliseconds, used for reads, replies and the version exchange.
        /// int.MaxValue stands for no limit, and vnpvf reports it as -1.
        /// </summary>
        int operationTimeout = 60000;
        Encoding encoding = Encoding.UTF8;
        lhgvg connection;
        ylfon settings = new ylfon();
        string targetHost;
        xgavb serverState;
        /// <summary>
        /// Taken from the first exchange hash only and kept across later key exchanges. Key
        /// derivation, public key signatures and the GSSAPI integrity data all use it.
        /// </summary>
        byte[] sessionId;
        fzvyk sessionInfo = fzvyk.idhrp;
        /// <summary>
        /// The server's first message 20, parsed by HandleTransportPacket and set only once.
        /// ExchangeKeys checks whether it exists before it starts the reader.
        /// </summary>
        dcluc serverKexInit;
        zfsog options;
        /// <summary>
        /// decoderLock guards the decoder. The decoder is null between the server's message 21 and
        /// the install of the next decoder, and decoderReady is reset for that gap so
        /// ProcessIncoming waits instead of reading with old keys.
        /// </summary>
        readonly object decoderLock = new object();
        readonly ManualResetEvent decoderReady = new ManualResetEvent(true);
        const int InitialSendBufferSize = 36864;
        /// <summary>
        /// FillReceiveBuffer rejects any packet whose length reaches this value instead of growing
        /// the buffer for it.
        /// </summary>
        const int MaxPacketSize = 1048576;
        const int InitialReceiveBufferSize = 36864;
        /// <summary>
        /// Both start as jcxes instances. At every key exchange, ExchangeKeys replaces each one
        /// with a keyed instance built on top of the old one.
        /// </summary>
        dtmgz decoder = new jcxes();
        dtmgz encoder = new jcxes();
        byte[] sendBuffer = new byte[36864];
        byte[] receiveBuffer = new byte[36864];
        /// <summary>
        /// Number of received bytes at the start of receiveBuffer that no packet has consumed yet.
        /// ExchangeVersions may leave packet bytes here for StartReader to process.
        /// </summary>
        int receivedCount;
        atmgz reader;
        /// <summary>
        /// Set while the reader runs ProcessIncoming, so gjdwr can refuse to block on that thread;
        /// blocking there would wait for packets that only that thread can deliver.
        /// </summary>
        int? readerThreadId;
        /// <summary>
        /// Last channel passed to cfmyc. Late messages 95 for its id, and messages 98 for any id,
        /// are then ignored rather than treated as protocol errors.
        /// </summary>
        ovlxn closedChannel;
        buvtz state;
        string closeReason;
        /// <summary>
        /// Set when the decoder fails on received bytes. From then on ReadPacket and
        /// CheckReaderAlive throw instead of reading or reporting a plain close.
        /// </summary>
        bool packetError;
        readonly unumi packetWriter = new unumi(Encoding.UTF8);
        readonly Dictionary<int, ovlxn> channels = new Dictionary<int, ovlxn>();
        readonly object syncRoot = new object();
        /// <summary>
        /// Holds packets handed in while another thread is sending. That thread encodes and sends
        /// them in order before clearing sending, and each queuing caller spins until its packet's
        /// dnpje flag is set.
        /// </summary>
        readonly Queue sendQueue = new Queue();
        /// <summary>
        /// Raw copies of authentication and transport messages queued by the reader. qbrvs hands
        /// them to callers in arrival order.
        /// </summary>
        readonly Queue authMessages = new Queue();
        readonly Queue transportMessages = new Queue();
        /// <summary>
        /// Global requests in the order they were sent. Replies 81 and 82 are matched to the oldest
        /// entry, so enqueuing and sending must stay in the same order.
        /// </summary>
        readonly Queue pendingGlobalRequests = new Queue();
        /// <summary>
        /// Remote forwarding listeners keyed by port. HandlePacket adds an entry when a forwarding
        /// reply arrives, and jcfvp removes it.
        /// </summary>
        readonly Dictionary<int, jzvjy> listeners = new Dictionary<int, jzvjy>();
        bool authenticated;
        bool sending;
        bool authenticating;
        bool authServiceAccepted;
        object readLock = new object();
        Exception sendError;
        Exception readerError;
        /// <summary>
        /// Events of callers waiting in gjdwr; SignalWaiters sets and clears them, and freeWaiters
        /// keeps reset events for reuse. Holding lock(waiters) also makes packet handling and each
        /// tryGet check atomic against each other.
        /// </summary>
        List<ManualResetEvent> waiters = new List<ManualResetEvent>();
        List<ManualResetEvent> freeWaiters = new List<ManualResetEvent>();
        byte[] clientVersion;
        byte[] serverVersion;
        string serverIdentification;
        /// <summary>
        /// Set when the server identification contains one particular substring. It lets a stray
        /// message 101 for an unknown channel pass, and makes ylyqe choose ports itself when asked
        /// for port 0.
        /// </summary>
        bool knownServerQuirk;
        /// <summary>
        /// Set when any message other than 20 arrives before the first message 20. A server that
        /// then asks for strict key exchange fails the session.
        /// </summary>
        bool nonKexMessageReceived;
        bool extInfoAllowed;
        /// <summary>
        /// strictKexRequested comes from settings. strictKex is set when the server's first message
        /// 20 also asks for strict exchange, and strictKexInProgress stays true until message 21;
        /// meanwhile only key exchange messages are accepted.
        /// </summary>
        bool strictKexInProgress;
        bool strictKexRequested;
        bool strictKex;
        krfrj negotiation;
        string[] extSignatureAlgorithms;
        /// <summary>
        /// Static, so channel ids come from one counter shared by every session in the process.
        /// CreateChannel skips ids this session still uses.
        /// </summary>
        static int nextChannelId = 0;
        int portCounter;
        SessionConnectionFactory connectionFactory;

        public event EventHandler<vzivh> nfujt;

        public event EventHandler<mozml> etyfc;

        protected bool kqwcy => this.etyfc != null;

        public event EventHandler<giczi> wpvxz;

        public bool sxnng => this.wpvxz != null;

        public event EventHandler<mgcgw> aiiuz;

        protected bool otxkg => this.aiiuz != null;

        /// <summary>
        /// Reports whether a prompt handler is attached. AuthenticateCore uses it to decide whether
        /// it can ask for a user name, a password or keyboard-interactive answers.
        /// </summary>
        internal virtual bool kwoln => otxkg;

        protected virtual void xckuy(vzivh args)
        {
            if (this.nfujt != null)
            {
                nfujt(this, args);
            }
        }

        /// <summary>
        /// Logs the banner text and then raises nfujt. ReceiveAuthMessage calls it for every
        /// message 53 it skips.
        /// </summary>
        void RaiseBanner(string banner)
        {
            this.ltbql(jvmqm.rmlab, global::gp.he(15683), new object[] { banner });
            this.xckuy(new vzivh(banner));
        }

        /// <summary>
        /// With no etyfc subscriber the args are marked okmot = true, which CheckServerFingerprint
        /// accepts. Without a handler, every host key therefore passes this check.
        /// </summary>
        protected virtual void mmmdm(mozml args)
        {
            if (this.etyfc != null)
            {
                etyfc(this, args);
            }
            else
            {
                args.okmot = true;
            }
        }

        /// <summary>
        /// ExchangeKeys calls this after the method exchange and the RSA size check, before keys
        /// are derived. A handler exception is logged and replaced by a qtlej error, and okmot left
        /// false rejects the server; in both cases ExchangeKeys then closes the session.
        /// </summary>
        void CheckServerFingerprint(xgavb hostState)
        {
            var args = new mozml(hostState);
            try
            {
                this.mmmdm(args);
            }
            catch (Exception ex)
            {
                this.ltbql(jvmqm.rmlab, global::gp.he(12968), new object[] { ex });
                throw new mijkt(xhmuy.qtlej, global::gp.he(12931));
            }
            if (!args.okmot)
            {
                this.ppmwu(jvmqm.rmlab, global::gp.he(13052));
                throw new mijkt(xhmuy.qtlej, global::gp.he(13001));
            }
        }

        /// <summary>
        /// With no aiiuz subscriber, zmtvy is called on the args. AskUser then reads zaxhr and
        /// oxrud from the same args to decide whether to throw.
        /// </summary>
        protected virtual void abfwu(mgcgw args)
        {
            if (this.aiiuz != null)
            {
                aiiuz(this, args);
            }
            else
            {
                args.zmtvy();
            }
        }

        /// <summary>
        /// Returns the answers from gkgei. zaxhr always aborts with an oxyhg error, while oxrud
        /// aborts only when there was at least one prompt, so a round with zero prompts still
        /// returns.
        /// </summary>
        hewkf AskUser(string title, string instructions, string[] prompts, bool[] echo)
        {
            var args = new mgcgw(title, instructions, prompts, echo);
            this.abfwu(args);
            if (args.zaxhr)
            {
                this.ppmwu(jvmqm.rmlab, global::gp.he(12860));
                throw new mijkt(xhmuy.oxyhg, global::gp.he(12860));
            }
            if (args.oxrud && prompts.Length != 0)
            {
                this.ppmwu(jvmqm.rmlab, global::gp.he(12805));
                throw new mijkt(xhmuy.oxyhg, global::gp.he(12869));
            }
            return args.gkgei;
        }

        internal object cigqr
        {
            get { return this.syncRoot; }
        }

        /// <summary>
        /// Setter examples: -1 or 0 store int.MaxValue, which the getter reports as -1; 1 to 999
        /// are raised to 1000; 5000 stays 5000; anything below -1 throws.
        /// </summary>
        public int vnpvf
        {
            get
            {
                if (operationTimeout == int.MaxValue)
                {
                    return -1;
                }
                return operationTimeout;
            }
            set
            {
                if (value < -1)
                {
                    throw khwxb.sirmd(global::gp.he(27632), value, global::gp.he(25855));
                }
                if (value < 1)
                {
                    operationTimeout = int.MaxValue;
                }
                else
                {
                    if (value < 1000)
                    {
                        operationTimeout = 1000;
                    }
                    else
                    {
                        operationTimeout = value;
                    }
                }
            }
        }

        public lhgvg qvxyp => connection;

        public Encoding kxrjz
        {
            get { return this.encoding; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(global::gp.he(27632));
                }
                if ((object)encoding == (object)value)
                {
                    return;
                }
                encoding = value;
            }
        }

        public EndPoint dltsw
        {
            get
            {
                // The field is read once into a local because ywpwb may set it to null on another
                // thread between the check and the use.
                lhgvg current = connection;
                if (current == null)
                {
                    throw new InvalidOperationException(global::gp.he(13208));
                }
                return current.RemoteEndPoint;
            }
        }

        public EndPoint hgstz
        {
            get
            {
                lhgvg current = connection;
                if (current == null)
                {
                    throw new InvalidOperationException(global::gp.he(13208));
                }
                return current.LocalEndPoint;
            }
        }

        public twwfz xvcce
        {
            get
            {
                lhgvg current = connection;
                if (current == null)
                {
                    throw new InvalidOperationException(global::gp.he(13208));
                }
                return new twwfz(current);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This property has been deprecated. Use IsConnected instead.", false)]
        [Browsable(false)]
        public bool dadys => this.ekpbj;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This property has been deprecated. Use IsAuthenticated instead.", false)]
        public bool nhfky => this.ehyyb;

        public override bool ekpbj
        {
            get
            {
                var current = connection;
                return current != null && current.Connected;
            }
        }

        public override bool ehyyb => authenticated;

        /// <summary>
        /// Replacement is refused while the current settings report jijmg. A null value becomes a
        /// fresh ylfon, and a value that reports jijmg is stored as its alfli() result rather than
        /// as itself.
        /// </summary>
        public ylfon ujebr
        {
            get
            {
                return settings;
            }
            set
            {
                if (settings.jijmg)
                {
                    throw new InvalidOperationException(global::gp.he(1505));
                }
                if (value == null)
                {
                    value = new ylfon();
                }
                if (value.jijmg)
                {
                    settings = value.alfli();
                    return;
                }
                settings = value;
            }
        }

        public zfsog yqqjo
        {
            get { return options; }
            set { options = value; }
        }

        public fzvyk ybmsa => sessionInfo;

        public plgtt lotfj => serverState.pxkkj;

        public krfrj psabj
        {
            get { return negotiation; }
            private set { negotiation = value; }
        }

        internal string[] puyaa
        {
            get { return extSignatureAlgorithms; }
            private set { extSignatureAlgorithms = value; }
        }

        public xgavb kbzap => serverState;

        public buvtz nydnd => state;

        public string opdov => serverIdentification;

        /// <summary>
        /// True when the server identification contains one particular substring.
        /// AuthenticatePublicKey then sends the key as an unsigned query before signing.
        /// </summary>
        bool IsSpecialServer()
        {
            string identification = serverIdentification;
            if (identification != null && serverIdentification.IndexOf(global::gp.he(13309)) >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when two substrings are both present and at least one of five others is.
        /// ExchangeKeys then cuts SHA1 MAC keys to 16 bytes for this server.
        /// </summary>
        bool UsesShortMacKeys()
        {
            string identification = serverIdentification;
            if (identification == null)
            {
                return false;
            }
            if (serverIdentification.IndexOf(global::gp.he(13302)) < 0)
            {
                return false;
            }
            if (serverIdentification.IndexOf(global::gp.he(13298)) < 0)
            {
                return false;
            }
            if (serverIdentification.IndexOf(global::gp.he(13259)) >= 0)
            {
                return true;
            }
            if (serverIdentification.IndexOf(global::gp.he(13249)) >= 0)
            {
                return true;
            }
            if (serverIdentification.IndexOf(global::gp.he(13279)) >= 0)
            {
                return true;
            }
            if (serverIdentification.IndexOf(global::gp.he(13270)) >= 0)
            {
                return true;
            }
            if (serverIdentification.IndexOf(global::gp.he(13101)) >= 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Substring test on the server identification; it returns false before ExchangeVersions
        /// has stored one.
        /// </summary>
        internal bool ovcvk()
        {
            string identification = serverIdentification;
            if (identification != null && serverIdentification.IndexOf(global::gp.he(13092)) >= 0)
            {
                return true;
            }
            return false;
        }

        internal void ppmwu(jvmqm level, string message)
        {
            izsgz.nlbcj(level, global::gp.he(13117), message);
        }

        internal void ltbql(jvmqm level, string message, params object[] args)
        {
            izsgz.jwawn(level, global::gp.he(13117), message, args);
        }

        internal void rowxg(jvmqm level, string message, byte[] data, int offset, int count)
        {
            izsgz.htcce(level, global::gp.he(13117), message, data, offset, count);
        }

        /// <summary>
        /// Logs the full exception text only when the log threshold izsgz.sdkhx admits level fcewx.
        /// Public entry points call it before rethrowing.
        /// </summary>
        internal void hjlul(Exception error)
        {
            if (izsgz.sdkhx <= jvmqm.fcewx)
            {
                ppmwu(jvmqm.fcewx, error.ToString());
            }
        }

        internal void crckd(jvmqm level, Exception error)
        {
            if (izsgz.sdkhx <= level)
            {
                ppmwu(level, error.ToString());
            }
        }

        static Socket CheckSocket(Socket socket)
        {
            if (socket == null)
            {
                throw new ArgumentNullException(global::gp.he(27698));
            }
            return socket;
        }

        public ojbsc() : this((lhgvg)null)
        {
        }

        /// <summary>
        /// CheckSocket runs inside the constructor chain, so a null socket throws
        /// ArgumentNullException before rulgd is built around it.
        /// </summary>
        public ojbsc(Socket socket) : this(new rulgd(CheckSocket(socket)))
        {
        }

        /// <summary>
        /// An already connected lower layer puts the session in state xnege, so kqqav and tzhjg
        /// refuse it while unhoe goes on with the version exchange. A syofb from ktucg is rethrown
        /// as mijkt with its message.
        /// </summary>
        public ojbsc(lhgvg lowerLayer)
        {
            if (lowerLayer != null)
            {
                connection = lowerLayer;
                if (connection.Connected)
                {
                    state = buvtz.xnege;
                }
            }
            targetHost = null;
            try
            {
                ktucg(xrtnb.fcdeb());
            }
            catch (syofb e)
            {
                throw new mijkt(e.Message);
            }
        }

        internal bool ofpyg => packetError;

        /// <summary>
        /// Makes the first count bytes of receiveBuffer available. It returns true when they are,
        /// false when the peer or the session closed, and null when a poll of timeout milliseconds
        /// finds no data. A timeout below zero skips polling and blocks in Receive. Each Receive
        /// takes as much as fits, so more than count bytes may arrive.
        /// </summary>
        bool? FillReceiveBuffer(int count, int timeout)
        {
            if (receivedCount >= count)
            {
                return true;
            }
            if (state == buvtz.udsnu)
            {
                return false;
            }
            // The buffer doubles until it holds count bytes and keeps the data already buffered:
            // with 36864 bytes and count 50000 it becomes 73728. A count of 1048576 or more fails
            // as a protocol error.
            if (count > receiveBuffer.Length)
            {
                if (count >= MaxPacketSize)
                {
                    throw new mijkt(xhmuy.ggaog, roihn.ihwnc(global::gp.he(13113), count));
                }
                int size = receiveBuffer.Length;
                while (size < count)
                {
                    size *= 2;
                }
                byte[] buffer = new byte[size];
                Array.Copy(receiveBuffer, 0, buffer, 0, receivedCount);
                receiveBuffer = buffer;
            }
            var current = connection;
            if (current == null)
            {
                return false;
            }
            try
            {
                do
                {
                    bool connected;
                    try
                    {
                        // Poll takes microseconds, hence the factor 1000.
                        if (timeout >= 0 && !current.Poll(timeout * 1000, iasyd.lfphy))
                        {
                            return null;
                        }
                        connected = current.Connected;
                    }
                    catch (SocketException ex)
                    {
                        // On platforms where xrpcj.ozbut is set, socket error 10022 from Poll or
                        // Connected is treated as a closed connection rather than a failure.
                        if (xrpcj.ozbut && rbaxv.dwzzf(ex) == 10022)
                        {
                            this.ppmwu(jvmqm.pnous, global::gp.he(13161));
                            connected = false;
                        }
                        else
                        {
                            throw;
                        }
                    }
                    int read = connected ? current.Receive(receiveBuffer, receivedCount, receiveBuffer.Length - receivedCount, SocketFlags.None) : 0;
                    // Zero bytes means the peer closed. State and closeReason change under
                    // syncRoot, so senders and waiters see the close together.
                    if (read == 0)
                    {
                        lock (syncRoot)
                        {
                            state = buvtz.udsnu;
                            closeReason = global::gp.he(13140);
                            current.Close();
                        }
                        this.ppmwu(jvmqm.pnous, global::gp.he(12429));
                        return false;
                    }
                    receivedCount += read;
                } while (receivedCount < count);
                return true;
            }
            catch (SocketException ex)
            {
                // Error 10053 before any byte was buffered counts as an orderly close. Any other
                // socket error sets closeReason and surfaces as a rowho error from
                // CreateSocketError.
                if (receivedCount == 0 && rbaxv.dwzzf(ex) == 10053)
                {
                    lock (syncRoot)
                    {
                        state = buvtz.udsnu;
                        closeReason = global::gp.he(12436);
                        current.Close();
                    }
                    this.ppmwu(jvmqm.rmlab, global::gp.he(12536));
                    return false;
                }
                closeReason = global::gp.he(12502);
                throw CreateSocketError(xhmuy.rowho, rbaxv.ldkae(ex), ex);
            }
        }

        /// <summary>
        /// Sends one packet and lets only one writer send at a time, without holding a lock during
        /// I/O. It throws when the session is closed or in any state other than yqzng and xklrw.
        /// While the state is yqzng only forced packets pass; others spin with Thread.Sleep(0)
        /// until ExchangeKeys reaches xklrw. The first thread to claim sending writes its packet
        /// and then drains sendQueue, so packets from other threads leave in queue order under the
        /// current encoder.
        /// </summary>
        internal void ceguj(zpwfj packet, bool force)
        {
            bool queued = false;
            while (true)
            {
                lock (syncRoot)
                {
                    switch (state)
                    {
                        case buvtz.udsnu:
                            throw new mijkt(rblbr.nmacf, closeReason ?? global::gp.he(12351));
                        case buvtz.yqzng:
                        case buvtz.xklrw:
                            break;
                        default:
                            throw new mijkt(xhmuy.ggaog, global::gp.he(12290));
                    }
                    // Forced packets pass during key exchange: the exchange's own messages,
                    // disconnect notices and replies sent from the reader thread. The exchange
                    // could not finish without them.
                    if (state != buvtz.yqzng || force)
                    {
                        if (!sending)
                        {
                            sending = true;
                        }
                        else
                        {
                            queued = true;
                            sendQueue.Enqueue(packet);
                        }
                        break;
                    }
                }
                Thread.Sleep(0);
            }
            // A queued packet is sent by the thread that is already sending. This caller only
            // waits for its dnpje flag, or throws if that thread recorded a send error.
            if (queued)
            {
                while (!packet.dnpje)
                {
                    if (sendError != null)
                    {
                        throw CreateSocketError(xhmuy.ggaog, global::gp.he(12359), sendError);
                    }
                    Thread.Sleep(0);
                }
                return;
            }
            try
            {
                while (true)
                {
                    // packetWriter is reused, so it is cleared before each packet is written. The
                    // first byte of its buffer is the message number used for logging.
                    packetWriter.SetLength(0L);
                    packet.rpalm(packetWriter);
                    byte[] data = packetWriter.GetBuffer();
                    ckwke type = (ckwke)data[0];
                    int length = (int)packetWriter.Length;
                    if (izsgz.sdkhx <= jvmqm.flmfk)
                    {
                        // Messages majnh and dyncv are logged by name and length only, unless
                        // izsgz.mdetz is set. All other messages are dumped in full.
                        if ((type == ckwke.majnh || type == ckwke.dyncv) && !izsgz.mdetz)
                        {
                            ppmwu(jvmqm.flmfk, roihn.ozcij(global::gp.he(12715), GetMessageName(type), length));
                        }
                        else
                        {
                            rowxg(jvmqm.flmfk, roihn.ozcij(global::gp.he(12674), GetMessageName(type), length), data, 0, length);
                        }
                    }
                    // The encoder output needs room beyond the plain payload, so the send buffer
                    // keeps 8192 spare bytes; a 40000-byte payload needs 48192.
                    if (sendBuffer.Length < length + 8192)
                    {
                        sendBuffer = new byte[length + 8192];
                    }
                    length = encoder.gflqb(data, length, sendBuffer);
                    connection.Send(sendBuffer, 0, length, SocketFlags.None);
                    packet.dnpje = true;
                    lock (syncRoot)
                    {
                        if (sendQueue.Count == 0)
                        {
                            sending = false;
                            return;
                        }
                        packet = (zpwfj)sendQueue.Dequeue();
                    }
                }
            }
            catch (Exception ex)
            {
                Exception error;
                // ObjectDisposedException means the connection was closed underneath, so it is
                // reported as a plain close. Storing sendError lets threads waiting on queued
                // packets fail too, before ywpwb closes the session.
                if (ex is ObjectDisposedException)
                {
                    var closed = new mijkt(rblbr.nmacf, global::gp.he(13140));
                    ex = closed;
                    error = closed;
                }
                else
                {
                    error = CreateSocketError(xhmuy.ggaog, global::gp.he(12359), ex);
                }
                lock (syncRoot)
                {
                    sending = false;
                    sendError = ex;
                }
                this.ywpwb(error);
                throw error;
            }
        }

        /// <summary>
        /// Any SocketException yields a rowho error whatever kind is passed, and codes 10038, 10053
        /// and 10054 replace the message. Other exceptions keep the given kind and message.
        /// </summary>
        static mijkt CreateSocketError(xhmuy kind, string message, Exception inner)
        {
            var socketError = inner as SocketException;
            if (socketError != null)
            {
                switch (rbaxv.dwzzf(socketError))
                {
                    case 10038:
                        message = global::gp.he(12502);
                        break;
                    case 10053:
                        message = global::gp.he(12436);
                        break;
                    case 10054:
                        message = global::gp.he(13140);
                        break;
                }
                return new mijkt(xhmuy.rowho, message, inner);
            }
            return new mijkt(kind, message, inner);
        }

        internal void pcvnq(zpwfj packet)
        {
            ceguj(packet, false);
        }

        /// <summary>
        /// Reads one packet into packet and returns its decoded length. It returns 0 when
        /// FillReceiveBuffer reports no data and -1 when the connection closed with nothing
        /// buffered; a close in mid packet throws. The decoder first reads ylihm header bytes to
        /// learn the full length, then the rest is awaited for up to operationTimeout. Example:
        /// with a 16-byte header, an 80-byte packet and 100 bytes buffered, the packet is decoded
        /// and the remaining 20 bytes move to the front.
        /// </summary>
        int ReadPacket(out byte[] packet)
        {
            if (packetError)
            {
                throw new mijkt(rblbr.nmacf, global::gp.he(12351));
            }
            int headerLength = decoder.ylihm;
            bool? filled = FillReceiveBuffer(headerLength, -1);
            if (!filled.HasValue)
            {
                packet = null;
                return 0;
            }
            if (!filled.Value)
            {
                if (receivedCount > 0 && connection != null)
                {
                    throw new mijkt(rblbr.nmacf, global::gp.he(13140));
                }
                packet = null;
                return -1;
            }
            // failed is true only around the decoder calls. Socket errors while filling therefore
            // do not mark the stream broken, while any decoder exception does.
            bool failed = false;
            bool headerRead = false;
            bool bodyRead = false;
            int decodedLength = 0;
            int packetLength = 0;
            try
            {
                failed = true;
                decodedLength = decoder.lynvr(receiveBuffer, 0, headerLength);
                headerRead = true;
                packetLength = decoder.smbas(receiveBuffer, 0, headerLength);
                failed = false;
                // For a packet longer than what is buffered, the rest is awaited with
                // operationTimeout. A timeout here throws pdjzu, because a partial packet cannot
                // be left for later.
                if (packetLength > receivedCount)
                {
                    filled = FillReceiveBuffer(packetLength, operationTimeout);
                    if (!filled.HasValue)
                    {
                        throw new mijkt(rblbr.pdjzu, global::gp.he(2148));
                    }
                    if (!filled.Value)
                    {
                        if (connection == null)
                        {
                            packet = null;
                            return -1;
                        }
                        throw new mijkt(rblbr.nmacf, global::gp.he(13140));
                    }
                }
                failed = true;
                int result = decoder.telpp(new ArraySegment<byte>(receiveBuffer, 0, packetLength), out packet);
                bodyRead = true;
                failed = false;
                // The consumed packet is cut from the front of receiveBuffer, so the next call
                // starts at offset 0.
                receivedCount -= packetLength;
                Array.Copy(receiveBuffer, packetLength, receiveBuffer, 0, receivedCount);
                return result;
            }
            finally
            {
                // After a decoder failure the byte stream can no longer be split into packets. The
                // session is marked with packetError, its state closed and its connection closed,
                // and the log shows which stage failed and dumps the bytes involved.
                if (failed)
                {
                    if (!headerRead)
                    {
                        this.ppmwu(jvmqm.pnous, global::gp.he(12770));
                    }
                    else if (!bodyRead)
                    {
                        this.ppmwu(jvmqm.pnous, global::gp.he(12588));
                        rowxg(jvmqm.flmfk, global::gp.he(12571), receiveBuffer, 0, decodedLength);
                    }
                    else
                    {
                        this.ppmwu(jvmqm.pnous, global::gp.he(12655));
                        rowxg(jvmqm.flmfk, global::gp.he(12639), receiveBuffer, 0, packetLength);
                    }
                    lock (syncRoot)
                    {
                        packetError = true;
                        state = buvtz.udsnu;
                        closeReason = global::gp.he(12351);
                        connection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Closes the session once; it returns at once when the session never started or is already
        /// closed. Otherwise it tries to send a forced disconnect notice, ignoring send failures.
        /// In finally it marks the state closed and detaches connection under syncRoot, then shuts
        /// the connection down outside the lock. The finally block also runs on the early return
        /// for an error whose wtghb is false, so such errors skip only the notice, not the close.
        /// </summary>
        internal void ywpwb(Exception error)
        {
            var current = state;
            if (current == default(buvtz) || current == buvtz.udsnu)
            {
                return;
            }
            try
            {
                // Reason 11 is used for a caller-requested close and 2 for other errors, unless a
                // mijkt carries its own positive eunov. euwxk on the error suppresses the notice.
                uint reason = 2u;
                bool skipNotice = false;
                string message;
                if (error == null)
                {
                    reason = 11u;
                    message = global::gp.he(13987);
                }
                else if (error is mijkt sshError)
                {
                    if (!sshError.wtghb)
                    {
                        return;
                    }
                    skipNotice = sshError.euwxk;
                    if (sshError.eunov > 0)
                    {
                        reason = (uint)sshError.eunov;
                    }
                    message = sshError.Message;
                }
                else
                {
                    message = global::gp.he(12627);
                }
                if (!skipNotice)
                {
                    try
                    {
                        var disconnect = new etjdj(reason, message);
                        ceguj(disconnect, true);
                    }
                    catch
                    {
                    }
                }
            }
            finally
            {
                lhgvg current2;
                lock (syncRoot)
                {
                    state = buvtz.udsnu;
                    current2 = connection;
                    connection = null;
                }
                try
                {
                    if (current2 != null)
                    {
                        current2.Shutdown(SocketShutdown.Both);
                        current2.Close();
                    }
                }
                catch
                {
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Obsolete("This method has been deprecated. Use Disconnect or Dispose instead.", false)]
        public void yroda()
        {
            gilwh();
        }

        /// <summary>
        /// Caller-requested disconnect: it runs ywpwb with no error, so the notice carries reason
        /// 11. Any failure is logged and rethrown.
        /// </summary>
        public void gilwh()
        {
            try
            {
                ywpwb(null);
            }
            catch (Exception e)
            {
                hjlul(e);
                throw;
            }
        }

        /// <summary>
        /// Unlike gilwh, this sends no disconnect notice. Under syncRoot it marks the state closed,
        /// shuts down and closes connection without detaching it, and disposes the reader. It does
        /// nothing once the state is already closed.
        /// </summary>
        public void Dispose()
        {
            lock (syncRoot)
            {
                if (state == buvtz.udsnu)
                {
                    return;
                }
                state = buvtz.udsnu;
                if (connection != null)
                {
                    try
                    {
                        connection.Shutdown(SocketShutdown.Both);
                    }
                    catch
                    {
                    }
                    connection.Close();
                }
                if (reader != null)
                {
                    reader.Dispose();
                }
            }
        }

        /// <summary>
        /// Names message types for log lines. Numbers 1 to 7 are matched as bytes first. Unknown
        /// numbers come out as a fixed prefix plus the decimal value, so 200 gives that prefix
        /// followed by 200.
        /// </summary>
        static string GetMessageName(ckwke type)
        {
            switch ((byte)type)
            {
                case 1:
                    return global::gp.he(14003);
                case 2:
                    return global::gp.he(13982);
                case 3:
                    return global::gp.he(14061);
                case 4:
                    return global::gp.he(14075);
                case 5:
                    return global::gp.he(14025);
                case 6:
                    return global::gp.he(14033);
                case 7:
                    return global::gp.he(13880);
            }
            switch (type)
            {
                case ckwke.vgrlc:
                    return global::gp.he(13833);
                case ckwke.ilyrt:
                    return global::gp.he(13849);
                case ckwke.kwtvw:
                    return global::gp.he(13929);
                case ckwke.dgkoy:
                    return global::gp.he(13937);
                case ckwke.jwwyi:
                    return global::gp.he(13914);
                case ckwke.sodxo:
                    return global::gp.he(13817);
                case ckwke.skngq:
                    return global::gp.he(13768);
                case ckwke.majnh:
                    return global::gp.he(14269);
                case ckwke.dgtix:
                    return global::gp.he(14214);
                case ckwke.wcedo:
                    return global::gp.he(14319);
                case ckwke.mwmxr:
                    return global::gp.he(14320);
                case ckwke.uckfj:
                    return global::gp.he(13791);
                case ckwke.dyncv:
                    return global::gp.he(13611);
                case ckwke.ntgyp:
                    return global::gp.he(14296);
                case ckwke.nitae:
                    return global::gp.he(14130);
                case ckwke.kgdkz:
                    return global::gp.he(14096);
                case ckwke.rhunj:
                    return global::gp.he(14199);
                case ckwke.jmebl:
                    return global::gp.he(14171);
                case ckwke.rgwns:
                    return global::gp.he(13474);
                case ckwke.egveq:
                    return global::gp.he(13450);
                case ckwke.qkghs:
                    return global::gp.he(13458);
                case ckwke.hhsop:
                    return global::gp.he(13567);
                case ckwke.pacoz:
                    return global::gp.he(13529);
                case ckwke.rwzho:
                    return global::gp.he(13374);
                case ckwke.pdlzy:
                    return global::gp.he(13340);
                case ckwke.zdbya:
                    return global::gp.he(13417);
                case ckwke.louzt:
                    return global::gp.he(13391);
                case ckwke.tzjod:
                    return global::gp.he(13403);
                case ckwke.jvvsc:
                    return global::gp.he(13729);
                case ckwke.cfljs:
                    return global::gp.he(13705);
                case ckwke.zotdy:
                    return global::gp.he(13713);
            }
            string prefix = global::gp.he(13623);
            int value = (byte)type;
            return prefix + value.ToString();
        }

        /// <summary>
        /// Decides whether a waiter may keep waiting. A stored reader error is rethrown as a new
        /// mijkt that keeps the original code and message. Without a reader, the result is false
        /// for a closed session and an error otherwise. A closed session with packetError also
        /// throws. States yqzng and xklrw return true, and any other state throws.
        /// </summary>
        bool CheckReaderAlive()
        {
            Exception error = readerError;
            if (error != null)
            {
                mijkt sshError = readerError as mijkt;
                mijkt toThrow;
                if (sshError != null)
                {
                    toThrow = new mijkt(sshError.eunov, sshError.Message, sshError);
                }
                else
                {
                    toThrow = new mijkt(rblbr.nmacf, global::gp.he(13575));
                }
                throw toThrow;
            }
            if (reader == null)
            {
                if (state == buvtz.udsnu)
                {
                    return false;
                }
                throw new mijkt(rblbr.nmacf, global::gp.he(12351));
            }
            switch (state)
            {
                case buvtz.udsnu:
                    if (packetError)
                    {
                        throw new mijkt(rblbr.nmacf, global::gp.he(12351));
                    }
                    return false;
                case buvtz.yqzng:
                case buvtz.xklrw:
                    return true;
                default:
                    throw new mijkt(xhmuy.ggaog, global::gp.he(12290));
            }
        }

        /// <summary>
        /// Waits up to operationTimeout with no flags, so both a timeout and a closed session throw
        /// instead of returning a default.
        /// </summary>
        internal T roqkj<T, S>(byrkc<T, S> tryGet, S argument)
        {
            return gjdwr(tryGet, operationTimeout, xgnut.gfzif, argument, default(T), default(T));
        }

        /// <summary>
        /// Blocks until tryGet yields a result, the timeout passes or the reader stops. tryGet
        /// always runs under lock(waiters), which the reader also holds while it handles a packet
        /// and signals, so a result cannot arrive between a failed check and the registration of
        /// the waiter. A timeout of 0 checks once, and -1 waits without limit. Flag qekpg turns a
        /// timeout into timeoutValue and dqvyz turns a closed session into closedValue; without
        /// them both throw.
        /// </summary>
        internal T gjdwr<T, S>(byrkc<T, S> tryGet, int timeout, xgnut flags, S argument, T timeoutValue, T closedValue)
        {
            ManualResetEvent waiter = null;
            try
            {
                lock (syncRoot)
                {
                    int threadId = Thread.CurrentThread.ManagedThreadId;
                    int? readerId = this.readerThreadId;
                    // Waiting on the reader thread would block the only thread that can deliver
                    // the reply, so it is refused.
                    if (threadId == readerId.GetValueOrDefault() & readerId.HasValue)
                    {
                        throw new InvalidOperationException(global::gp.he(13675));
                    }
                }
                T result;
                lock (waiters)
                {
                    if (tryGet(out result, argument))
                    {
                        return result;
                    }
                    if (timeout == 0)
                    {
                        if ((flags & xgnut.qekpg) == xgnut.gfzif)
                        {
                            throw new mijkt(rblbr.pdjzu, global::gp.he(2148));
                        }
                        return timeoutValue;
                    }
                    // Events are reused from freeWaiters, and the finally block returns them
                    // reset.
                    if (freeWaiters.Count > 0)
                    {
                        int last = freeWaiters.Count - 1;
                        waiter = freeWaiters[last];
                        freeWaiters.RemoveAt(last);
                    }
                    else
                    {
                        waiter = new ManualResetEvent(false);
                    }
                    waiters.Add(waiter);
                }
                // The remaining time is recomputed from this deadline, so several wake-ups do not
                // extend the total wait. With timeout 5000 and a wake-up after 2000 ms that yields
                // nothing, the next wait is about 3000 ms.
                int deadline = Environment.TickCount + timeout;
                while (true)
                {
                    if (!CheckReaderAlive())
                    {
                        if ((flags & xgnut.dqvyz) == xgnut.gfzif)
                        {
                            throw new mijkt(rblbr.nmacf, closeReason ?? global::gp.he(13140));
                        }
                        return closedValue;
                    }
                    if (timeout != -1)
                    {
                        timeout = Math.Max(0, deadline - Environment.TickCount);
                    }
                    // When WaitOne returns false but the deadline has not yet passed, the loop
                    // waits again.
                    if (!waiter.WaitOne(timeout, false))
                    {
                        timeout = deadline - Environment.TickCount;
                        if (timeout >= 0)
                        {
                            continue;
                        }
                        if ((flags & xgnut.qekpg) == xgnut.gfzif)
                        {
                            throw new mijkt(rblbr.pdjzu, global::gp.he(2148));
                        }
                        return timeoutValue;
                    }
                    // SignalWaiters clears the list after setting the events. An event woken with
                    // no result must therefore be reset and added again before the next wait.
                    lock (waiters)
                    {
                        if (tryGet(out result, argument))
                        {
                            return result;
                        }
                        waiter.Reset();
                        waiters.Add(waiter);
                    }
                }
            }
            finally
            {
                // Runs on every exit, including exceptions, so no event stays in waiters after its
                // caller has left.
                if (waiter != null)
                {
                    lock (waiters)
                    {
                        waiters.Remove(waiter);
                        waiter.Reset();
                        freeWaiters.Add(waiter);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the reader only once. Before starting it, bytes already in receiveBuffer, such
        /// as packets that arrived with the server identification line, are processed on the
        /// calling thread under readLock. They are thus handled in order before the reader reads
        /// more.
        /// </summary>
        void StartReader()
        {
            lock (syncRoot)
            {
                if (reader != null)
                {
                    return;
                }
                reader = new atmgz(this, global::gp.he(13637));
            }
            lock (readLock)
            {
                while (receivedCount > 0)
                {
                    if (!ProcessIncoming())
                    {
                        break;
                    }
                }
            }
            reader.kxroz();
        }

        /// <summary>
        /// Reader callback: it records its thread id, processes packets while buffered bytes
        /// remain, and returns whether reading should continue. An exception closes the session
        /// through ywpwb and is kept in readerError, which CheckReaderAlive rethrows to waiting
        /// callers.
        /// </summary>
        bool fhppj.ditmd()
        {
            bool result;
            try
            {
                readerThreadId = Thread.CurrentThread.ManagedThreadId;
                do
                {
                    result = ProcessIncoming();
                    if (!result)
                    {
                        break;
                    }
                }
                while (receivedCount > 0);
            }
            catch (Exception ex)
            {
                result = false;
                ywpwb(ex);
                readerError = ex;
                ltbql(jvmqm.fcewx, global::gp.he(13653), new object[] { ex });
            }
            finally
            {
                readerThreadId = null;
            }
            // When reading stops, the reader is dropped and every waiter is woken. Each waiter
            // then sees the close through CheckReaderAlive instead of waiting out its timeout.
            if (!result)
            {
                lock (syncRoot)
                {
                    reader = null;
                }
                lock (waiters)
                {
                    SignalWaiters();
                }
            }
            return result;
        }

        /// <summary>
        /// Callers must hold lock(waiters). The list is emptied because woken callers add
        /// themselves again if they keep waiting.
        /// </summary>
        void SignalWaiters()
        {
            foreach (ManualResetEvent waiter in waiters)
            {
                waiter.Set();
            }
            waiters.Clear();
        }

        /// <summary>
        /// Reads and dispatches one packet; false stops the reader. Reading happens under readLock
        /// and decoderLock, so the decoder cannot be replaced in mid packet. A message 20 arriving
        /// outside a key exchange starts one on a worker thread, because ExchangeKeys blocks for
        /// messages that only this reader can deliver. During an exchange already under way,
        /// message 20 is dispatched normally and reaches ExchangeKeys through the transport queue.
        /// </summary>
        bool ProcessIncoming()
        {
            byte[] kexInit = null;
            lock (readLock)
            {
                byte[] packet;
                int length;
                bool noDecoder;
                lock (decoderLock)
                {
                    if (this.decoder == null)
                    {
                        noDecoder = true;
                        length = 0;
                        packet = null;
                    }
                    else
                    {
                        noDecoder = false;
                        length = this.ReadPacket(out packet);
                    }
                }
                // No decoder means message 21 was read and ExchangeKeys has not yet installed the
                // next decoder. The reader waits on decoderReady and fails with readerError after
                // operationTimeout.
                if (noDecoder)
                {
                    if (!this.decoderReady.WaitOne(operationTimeout, false))
                    {
                        this.readerError = new mijkt(rblbr.bnohk, global::gp.he(10891));
                        return false;
                    }
                    return true;
                }
                // -1 is a clean close and stops the reader; 0 means nothing was read, and reading
                // goes on.
                if (length < 0)
                {
                    return false;
                }
                if (length == 0)
                {
                    return true;
                }
                if (izsgz.sdkhx <= jvmqm.flmfk)
                {
                    rowxg(jvmqm.flmfk, roihn.ozcij(global::gp.he(10903), GetMessageName((ckwke)packet[0]), length), packet, 0, length);
                }
                // Setting yqzng here holds back ordinary sends in ceguj before the worker sends
                // the client's message 20. The packet is copied for the worker.
                if (packet[0] == 20 && this.state != buvtz.yqzng)
                {
                    this.state = buvtz.yqzng;
                    kexInit = new byte[length];
                    Array.Copy(packet, 0, kexInit, 0, length);
                }
                else
                {
                    // Handling and signalling both happen under lock(waiters), so a woken waiter's
                    // tryGet sees the new state.
                    lock (this.waiters)
                    {
                        bool result = this.HandlePacket(packet, 0, length);
                        this.SignalWaiters();
                        return result;
                    }
                }
            }
            // If idvlk.fsqky returns false the worker was not started, and the reader fails. A
            // failure inside ExchangeKeys is stored in readerError; ExchangeKeys itself closes the
            // session on failure.
            if (kexInit != null)
            {
                ppmwu(jvmqm.rmlab, global::gp.he(10992));
                var exchange = new WaitCallback(_ =>
                {
                    try
                    {
                        ExchangeKeys(kexInit);
                    }
                    catch (Exception ex)
                    {
                        readerError = ex;
                        ltbql(jvmqm.fcewx, global::gp.he(55979), new object[] { ex });
                    }
                });
                if (!idvlk.fsqky(exchange))
                {
                    throw new mijkt(rblbr.bnohk, global::gp.he(10960));
                }
            }
            return true;
        }

        /// <summary>
        /// Routes a decoded packet by SSH message number. Below 50 goes to HandleTransportPacket,
        /// 50 to 79 to the authentication queue and 80 to 89 to global request handling. 90 is an
        /// incoming channel open, 91 to 127 go to the channel whose id follows the type byte, and
        /// 128 or more is a protocol error. Returns false only when the transport handler stops
        /// reading.
        /// </summary>
        bool HandlePacket(byte[] data, int offset, int length)
        {
            int type = data[offset];
            if (serverKexInit == null && type != 20)
            {
                nonKexMessageReceived = true;
            }
            if (type < 50)
            {
                return HandleTransportPacket(data, offset, length);
            }
            // Until message 21 ends a strict key exchange, any message outside the transport range
            // is a protocol error.
            if (strictKexInProgress)
            {
                throw new mijkt(xhmuy.ggaog, roihn.ihwnc(global::gp.he(5140), type));
            }
            if (type < 80)
            {
                if (!authenticating)
                {
                    throw new mijkt(xhmuy.ggaog, roihn.ihwnc(global::gp.he(5140), type));
                }
                // Authentication messages are accepted only while an authenticate call runs. On 52
                // further ext info is refused and the decoder gets jlnvf, matching what
                // ReceiveAuthMessage does to the encoder. The message is still queued for the
                // waiting caller.
                if (type == 52)
                {
                    extInfoAllowed = false;
                    decoder.jlnvf();
                }
                else if (type == 50)
                {
                    // A message 50 received by the client is answered with a modie built from the
                    // decoder's uekud and is not queued.
                    ceguj(new modie(decoder.uekud), true);
                    return true;
                }
                byte[] message = new byte[length];
                Array.Copy(data, offset, message, 0, length);
                lock (syncRoot)
                {
                    authMessages.Enqueue(message);
                }
                return true;
            }
            // For the jmebl type, a mnjkr reply is sent only when the request's szkfx is set.
            // Replies 81 and 82 complete the oldest pending request. Any other type in this range
            // gets the same modie answer as message 50.
            if (type < 90)
            {
                var kind = (ckwke)type;
                if (kind == ckwke.jmebl)
                {
                    var request = new qyzbk(data, offset, length, encoding);
                    if (request.szkfx)
                    {
                        ceguj(new mnjkr(), true);
                    }
                }
                else if (type == 81 || type == 82)
                {
                    // A reply with no request pending is a protocol error.
                    srbaf pending;
                    lock (pendingGlobalRequests.SyncRoot)
                    {
                        if (pendingGlobalRequests.Count == 0)
                        {
                            throw new mijkt(rblbr.jakls, roihn.ihwnc(global::gp.he(10803), global::gp.he(13450)));
                        }
                        pending = (srbaf)pendingGlobalRequests.Dequeue();
                    }
                    try
                    {
                        if (type == 81)
                        {
                            var reply = new xbclb(data, offset, length, encoding, pending.gwtlp);
                            pending.lrfhs(reply);
                            int port;
                            fevnr requestKind = pending.gwtlp;
                            // A successful forwarding reply registers a listener. For kind airpw
                            // the port comes from the reply (ciwtr[0]), and for utkrn from the
                            // request's second argument. Other kinds register nothing, and a port
                            // that is already registered is an error.
                            if (requestKind == fevnr.airpw)
                            {
                                port = (int)(uint)pending.ciwtr[0];
                            }
                            else if (requestKind == fevnr.utkrn)
                            {
                                port = (int)(uint)pending.dhjgw.hktzu[1];
                            }
                            else
                            {
                                port = 0;
                            }
                            if (port != 0)
                            {
                                lock (listeners)
                                {
                                    if (listeners.ContainsKey(port))
                                    {
                                        throw new mijkt(rblbr.jakls, roihn.ihwnc(global::gp.he(10803), global::gp.he(13474)));
                                    }
                                    listeners.Add(port, new jzvjy());
                                }
                            }
                        }
                        else
                        {
                            new mnjkr(data, offset, length, encoding);
                        }
                    }
                    finally
                    {
                        // dxrjw runs even when parsing or registration throws, so the caller
                        // waiting in SendGlobalRequest is always released.
                        pending.dxrjw();
                    }
                }
                else
                {
                    ceguj(new modie(decoder.uekud), true);
                }
                return true;
            }
            if (type >= 128)
            {
                throw new mijkt(xhmuy.ggaog, roihn.ihwnc(global::gp.he(2926), type));
            }
            // Incoming channel open. When its type string matches and a listener exists for the
            // port in its second argument, the open goes to the wpvxz handler on the thread pool;
            // without a handler it is queued on the listener for snslw. Everything else is
            // rejected through tfvca.
            if (type == 90)
            {
                var open = new iaiwm(data, offset, length, encoding);
                if (open.dsnrm == global::gp.he(5422))
                {
                    int port = (int)(uint)open.dhodt[1];
                    jzvjy listener;
                    lock (listeners)
                    {
                        listeners.TryGetValue(port, out listener);
                    }
                    if (listener != null)
                    {
                        // The handler is copied to a local, so the null check and the call use the
                        // same delegate even if it is unsubscribed meanwhile. It runs on the
                        // thread pool so the reader does not wait for it.
                        EventHandler<giczi> handler = wpvxz;
                        if (handler != null)
                        {
                            var args = new giczi(this, listener, open);
                            var notify = new WaitCallback(_ =>
                            {
                                try
                                {
                                    handler(this, args);
                                }
                                catch (Exception ex)
                                {
                                    readerError = ex;
                                    ltbql(jvmqm.fcewx, global::gp.he(56015), new object[] { ex });
                                }
                            });
                            if (ThreadPool.QueueUserWorkItem(notify))
                            {
                                return true;
                            }
                            // If queueing fails, the open falls through to rejection.
                            ppmwu(jvmqm.fcewx, global::gp.he(10860));
                        }
                        else
                        {
                            listener.thgbb(open);
                            return true;
                        }
                    }
                }
                tfvca(open);
                return true;
            }
            // Channel messages carry a four-byte channel id after the type byte, so anything
            // shorter than 5 bytes is malformed.
            if (length < 5)
            {
                throw new mijkt(xhmuy.ggaog, roihn.ihwnc(global::gp.he(2926), type));
            }
            int channelId = mzwzo.csxrt(data, offset + 1);
            ovlxn channel;
            lock (channels)
            {
                channels.TryGetValue(channelId, out channel);
            }
            // Messages for unknown channels are errors, with three exceptions: 101 when
            // knownServerQuirk is set, 95 for the id of the last closed channel, and 98 once any
            // channel has closed.
            if (channel == null)
            {
                if (type == 101 && knownServerQuirk)
                {
                    ppmwu(jvmqm.pnous, global::gp.he(10822));
                    return true;
                }
                if (closedChannel != null && closedChannel.tyzhb == channelId && type == 95)
                {
                    ppmwu(jvmqm.pnous, global::gp.he(11190));
                    return true;
                }
                if (closedChannel != null && type == 98)
                {
                    ppmwu(jvmqm.pnous, global::gp.he(11218));
                    return true;
                }
                throw new mijkt(xhmuy.ggaog, global::gp.he(11081));
            }
            // With option htzzj set, message 97 is handled on another thread through xrpcj.ojvsy.
            // That path uses a copy of the packet, still takes lock(waiters) and signals the
            // waiters. Every other message goes straight to the channel.
            if ((options & zfsog.htzzj) == 0 || type != 97)
            {
                channel.qycbs(data, offset, length);
                return true;
            }
            byte[] copy = new byte[length];
            Array.Copy(data, offset, copy, 0, length);
            xrpcj.ojvsy(() =>
            {
                lock (waiters)
                {
                    channel.qycbs(copy, 0, length);
                    SignalWaiters();
                }
            }, ex => ltbql(jvmqm.fcewx, global::gp.he(55961), new object[] { ex }), 200);
            return true;
        }

        /// <summary>
        /// Handles message numbers below 50 and returns false only for a server disconnect.
        /// Messages that need no more work return early and errors throw. The rest (6, 20, 21 and
        /// 30 to 49) are copied into transportMessages for ExchangeKeys and RequestAuthService.
        /// </summary>
        bool HandleTransportPacket(byte[] data, int offset, int length)
        {
            byte type = data[offset];
            bool unexpected = false;
            switch (type)
            {
                case 0:
                    unexpected = true;
                    break;
                case 1:
                    {
                        // The server's reason text gets an upper-case first letter and loses its
                        // trailing dots before it is wrapped into closeReason: "connection lost."
                        // becomes "Connection lost". The session is then closed with ywpwb(null),
                        // and the reader stops.
                        var disconnect = new etjdj(data, offset, length, encoding);
                        string reason = disconnect.lotgt;
                        if (reason.Length > 0)
                        {
                            char first = reason[0];
                            reason = first.ToString().ToUpper(CultureInfo.InvariantCulture) + reason.Substring(1);
                            reason = reason.TrimEnd('.');
                        }
                        closeReason = global::gp.he(10403) + reason + global::gp.he(10369);
                        ppmwu(jvmqm.rmlab, closeReason);
                        ywpwb(null);
                        return false;
                    }
                // Messages 2, 3, 4, 6 and 7 are all protocol errors during a strict key exchange.
                // Outside one, 2 is dropped, 3 fails the session, 4 is logged and 6 is queued.
                case 2:
                    if (strictKexInProgress)
                    {
                        unexpected = true;
                        break;
                    }
                    return true;
                case 3:
                    if (strictKexInProgress)
                    {
                        unexpected = true;
                        break;
                    }
                    throw new mijkt(rblbr.bnohk, global::gp.he(10456));
                case 4:
                    {
                        if (strictKexInProgress)
                        {
                            unexpected = true;
                            break;
                        }
                        var debug = new osygw(data, offset, length, encoding);
                        ltbql(jvmqm.pnous, global::gp.he(10484), new object[] { debug.etmma });
                        return true;
                    }
                case 6:
                    if (strictKexInProgress)
                    {
                        unexpected = true;
                    }
                    break;
                case 7:
                    if (strictKexInProgress)
                    {
                        unexpected = true;
                        break;
                    }
                    // The signature algorithm list from ext info is stored in puyaa only while
                    // extInfoAllowed is set. Message 21 sets that flag and message 52 clears it;
                    // otherwise the message is dropped.
                    if (extInfoAllowed)
                    {
                        ppmwu(jvmqm.pnous, global::gp.he(10397));
                        var extInfo = new ukmiw(data, offset, length, encoding);
                        puyaa = extInfo.jigpi();
                    }
                    return true;
                // Only the first message 20 is parsed and kept. If the server asks for strict key
                // exchange (ipdjl) after another message has already arrived, the session fails.
                // Otherwise strict mode starts only when settings requested it. Every message 20
                // is still queued.
                case 20:
                    if (serverKexInit == null)
                    {
                        var kexInit = new dcluc(data, offset, length, encoding);
                        if (kexInit.ipdjl())
                        {
                            if (nonKexMessageReceived)
                            {
                                throw new mijkt(xhmuy.ggaog, global::gp.he(10294));
                            }
                            if (strictKexRequested)
                            {
                                strictKex = true;
                                strictKexInProgress = true;
                            }
                        }
                        serverKexInit = kexInit;
                    }
                    break;
                // Message 21 before any message 20, or outside a key exchange, is an error. The
                // old decoder gets wgspn and is removed, and decoderReady is reset, so
                // ProcessIncoming waits until ExchangeKeys installs the next decoder. This also
                // ends a strict key exchange and allows ext info.
                case 21:
                    if (serverKexInit == null)
                    {
                        unexpected = true;
                        break;
                    }
                    if (state != buvtz.yqzng)
                    {
                        throw new mijkt(rblbr.jakls, roihn.ihwnc(global::gp.he(10803), global::gp.he(13849)));
                    }
                    lock (decoderLock)
                    {
                        if (decoder == null)
                        {
                            throw new mijkt(xhmuy.ggaog, global::gp.he(10345));
                        }
                        decoder.wgspn();
                        decoder = null;
                        decoderReady.Reset();
                    }
                    extInfoAllowed = true;
                    strictKexInProgress = false;
                    break;
                // Numbers 30 to 49 belong to the key exchange method and are queued. Any other
                // unlisted number below 30 is an error.
                default:
                    if (type < 30)
                    {
                        unexpected = true;
                    }
                    break;
            }
            if (unexpected)
            {
                throw new mijkt(xhmuy.ggaog, roihn.ihwnc(global::gp.he(5140), data[offset]));
            }
            byte[] message = new byte[length];
            Array.Copy(data, offset, message, 0, length);
            lock (syncRoot)
            {
                transportMessages.Enqueue(message);
            }
            return true;
        }

        /// <summary>
        /// byrkc callback for gjdwr: it takes the oldest message from the Queue passed as state and
        /// returns false while the queue is empty.
        /// </summary>
        bool TryDequeueMessage(out byte[] message, object source)
        {
            Queue queue = (Queue)source;
            lock (syncRoot)
            {
                if (queue.Count > 0)
                {
                    message = (byte[])queue.Dequeue();
                }
                else
                {
                    message = null;
                }
            }
            return message != null;
        }

        /// <summary>
        /// Waits for the next message, from the authentication queue when source is stmee and from
        /// the transport queue otherwise. It throws on timeout or close.
        /// </summary>
        internal byte[] qbrvs(lqdaw source)
        {
            Queue queue;
            if (source == lqdaw.stmee)
            {
                queue = authMessages;
            }
            else
            {
                queue = transportMessages;
            }
            byte[] message = roqkj<byte[], Queue>(TryDequeueMessage, queue);
            if (message == null)
            {
                throw new mijkt(rblbr.pdjzu, global::gp.he(2148));
            }
            return message;
        }

        public void irvcl(string serverName)
        {
            kqqav(serverName, jibni);
        }

        /// <summary>
        /// Connects a fresh session. It validates the name and port and requires the default state.
        /// Under syncRoot it creates a jowgp connection with the operation timeout when none was
        /// supplied, connects and exchanges identification lines; ExchangeKeys then runs outside
        /// the lock. edmor and puuoi record the target, and the first host name is kept as
        /// targetHost for GSSAPI.
        /// </summary>
        public void kqqav(string serverName, int serverPort)
        {
            if (serverName == null)
            {
                throw new ArgumentNullException(global::gp.he(6434), global::gp.he(25860));
            }
            if (serverName.Trim().Length == 0)
            {
                throw new ArgumentException(global::gp.he(31925), global::gp.he(6434));
            }
            if (serverPort < 1 || serverPort > 65535)
            {
                throw khwxb.sirmd(global::gp.he(6453), serverPort, global::gp.he(31889));
            }
            try
            {
                lock (syncRoot)
                {
                    // Only a session never used before may connect. Any other state, including
                    // closed, is refused, so a session object connects at most once.
                    if (state != default(buvtz))
                    {
                        throw new mijkt(rblbr.bnohk, global::gp.he(10309));
                    }
                    state = buvtz.xnege;
                    if (connection == null)
                    {
                        connection = new jowgp();
                        connection.Timeout = operationTimeout;
                    }
                    ltbql(jvmqm.rmlab, global::gp.he(10685), new object[] { serverName, serverPort, global::gp.he(10654) });
                    zrxji(xrtnb.fcdeb());
                    connection.Connect(serverName, serverPort);
                    ExchangeVersions();
                    edmor = serverName;
                    puuoi = serverPort;
                    if (targetHost == null)
                    {
                        targetHost = serverName;
                    }
                }
            }
            catch (Exception e)
            {
                hjlul(e);
                throw;
            }
            // ExchangeKeys waits for replies from the reader thread, which takes syncRoot to queue
            // them, so it must run after the lock is released.
            ExchangeKeys(null);
        }

        /// <summary>
        /// Same sequence as kqqav, for an end point. edmor and puuoi come from an IPEndPoint or are
        /// cleared. targetHost is not set, so GSSAPI then needs a target in the credentials.
        /// </summary>
        public void tzhjg(EndPoint remoteEndPoint)
        {
            try
            {
                lock (syncRoot)
                {
                    if (state != default(buvtz))
                    {
                        throw new mijkt(rblbr.bnohk, global::gp.he(10309));
                    }
                    state = buvtz.xnege;
                    if (connection == null)
                    {
                        connection = new jowgp();
                        connection.Timeout = operationTimeout;
                    }
                    ltbql(jvmqm.rmlab, global::gp.he(10641), new object[] { remoteEndPoint, global::gp.he(10654) });
                    zrxji(xrtnb.fcdeb());
                    connection.Connect(remoteEndPoint);
                    ExchangeVersions();
                    IPEndPoint ipEndPoint = remoteEndPoint as IPEndPoint;
                    if (ipEndPoint != null)
                    {
                        edmor = ipEndPoint.Address.ToString();
                        puuoi = ipEndPoint.Port;
                    }
                    else
                    {
                        edmor = null;
                        puuoi = 0;
                    }
                }
            }
            catch (Exception e)
            {
                hjlul(e);
                throw;
            }
            ExchangeKeys(null);
        }

        /// <summary>
        /// Sends the client identification line ending in CR LF and reads lines until the server's
        /// identification arrives, then sets state yqzng. Earlier lines are skipped, except that a
        /// first line starting with three digits and a space or hyphen fails with a vujxt error.
        /// Each poll lasts one second, and the whole wait is bounded by operationTimeout.
        /// </summary>
        void ExchangeVersions()
        {
            settings = settings.eapcz();
            string version = settings.oxzar();
            clientVersion = encoding.GetBytes(version);
            byte[] line = new byte[clientVersion.Length + 2];
            clientVersion.CopyTo(line, 0);
            line[line.Length - 2] = 13;
            line[line.Length - 1] = 10;
            // With option hhgli the client waits for the server's line before sending its own;
            // otherwise it sends first.
            bool sendFirst = (options & zfsog.hhgli) == 0;
            if (sendFirst)
            {
                rowxg(jvmqm.flmfk, global::gp.he(26015), line, 0, line.Length);
                connection.Send(line, 0, line.Length, SocketFlags.None);
            }
            bool found = false;
            receivedCount = 0;
            int start = Environment.TickCount;
            int lineCount = 0;
            while (!found)
            {
                if (!connection.Poll(1000000, iasyd.lfphy))
                {
                    if (Environment.TickCount - start > operationTimeout)
                    {
                        throw new mijkt(rblbr.pdjzu, global::gp.he(10742));
                    }
                }
                else
                {
                    int read;
                    try
                    {
                        read = connection.Receive(receiveBuffer, receivedCount, receiveBuffer.Length - receivedCount, SocketFlags.None);
                        rowxg(jvmqm.flmfk, global::gp.he(28178), receiveBuffer, receivedCount, read);
                    }
                    catch (SocketException ex)
                    {
                        lock (syncRoot)
                        {
                            state = buvtz.udsnu;
                            connection.Close();
                        }
                        int code = rbaxv.dwzzf(ex);
                        if (code == 10053)
                        {
                            throw new mijkt(rblbr.nmacf, global::gp.he(12436));
                        }
                        if (code == 10054)
                        {
                            throw new mijkt(rblbr.nmacf, global::gp.he(10601));
                        }
                        throw new mijkt(global::gp.he(13575), ex, rblbr.qmcpe);
                    }
                    if (read == 0)
                    {
                        lock (syncRoot)
                        {
                            state = buvtz.udsnu;
                            connection.Close();
                        }
                        throw new mijkt(rblbr.nmacf, global::gp.he(10601));
                    }
                    // Scans the new bytes for LF and drops a CR just before it. The line always
                    // starts at offset 0, so it may span several reads. Example: receivedCount 0
                    // and bytes "ab\r\ncd" put LF at i = 3, so end is 2 and the line is "ab". The
                    // bytes after the LF move to offset 0 and the scan restarts.
                    for (int i = 0; i < read; i++)
                    {
                        if (receiveBuffer[receivedCount + i] == 10)
                        {
                            int end;
                            if (i > 0 && receiveBuffer[receivedCount + i - 1] == 13)
                            {
                                end = i - 1;
                            }
                            else
                            {
                                end = i;
                            }
                            end += receivedCount;
                            byte[] lineBytes = new byte[end];
                            Array.Copy(receiveBuffer, 0, lineBytes, 0, end);
                            string text = encoding.GetString(lineBytes, 0, lineBytes.Length);
                            read -= i + 1;
                            Array.Copy(receiveBuffer, receivedCount + (i + 1), receiveBuffer, 0, read);
                            receivedCount = 0;
                            i = -1;
                            lineCount++;
                            // Only the first line is tested. The two errors differ by whether the
                            // line contains either of two substrings, compared ignoring case.
                            if (lineCount == 1 && text.Length >= 4 && char.IsNumber(text[0]) && char.IsNumber(text[1]) && char.IsNumber(text[2]))
                            {
                                if (text[3] == ' ' || text[3] == '-')
                                {
                                    if (text.IndexOf(global::gp.he(11913), StringComparison.OrdinalIgnoreCase) >= 0 || text.IndexOf(global::gp.he(11910), StringComparison.OrdinalIgnoreCase) >= 0)
                                    {
                                        throw new mijkt(xhmuy.vujxt, global::gp.he(11907));
                                    }
                                    throw new mijkt(xhmuy.vujxt, global::gp.he(11819));
                                }
                            }
                            // The identification prefix must be followed by a supported version.
                            // When character 5 is '.', the line needs a second prefix or a digit 2
                            // to 9 at character 4. Otherwise characters 4 and 5 must be a digit 1
                            // to 9 and a digit 0 to 9. The raw bytes are kept for rjcuo in
                            // ExchangeKeys.
                            if (text.StartsWith(global::gp.he(11849)) && text.Length >= 6)
                            {
                                bool supported = false;
                                if (text[5] == '.')
                                {
                                    if (text.StartsWith(global::gp.he(11846)) || text[4] >= '2' && text[4] <= '9')
                                    {
                                        supported = true;
                                    }
                                }
                                else if (text[4] >= '1' && text[4] <= '9' && text[5] >= '0' && text[5] <= '9')
                                {
                                    supported = true;
                                }
                                if (!supported)
                                {
                                    throw new mijkt(xhmuy.hcpuj, global::gp.he(11871));
                                }
                                ltbql(jvmqm.pnous, global::gp.he(12221), new object[] { text });
                                serverIdentification = text;
                                knownServerQuirk = serverIdentification.IndexOf(global::gp.he(12174)) >= 0;
                                found = true;
                                serverVersion = lineBytes;
                                break;
                            }
                        }
                    }
                    // Bytes after the identification line stay at the front of receiveBuffer, and
                    // StartReader later decodes them as packets. A line that fills the whole
                    // buffer without an LF is an error.
                    receivedCount += read;
                    if (receivedCount >= receiveBuffer.Length)
                    {
                        throw new mijkt(xhmuy.ggaog, global::gp.he(12160));
                    }
                }
            }
            if (!sendFirst)
            {
                rowxg(jvmqm.flmfk, global::gp.he(26015), line, 0, line.Length);
                connection.Send(line, 0, line.Length, SocketFlags.None);
            }
            lock (syncRoot)
            {
                state = buvtz.yqzng;
            }
        }

        /// <summary>
        /// Runs one key exchange: the first one after ExchangeVersions, a client-started one in
        /// state xklrw, or a server-started one with the server's message 20 passed in. It sends
        /// the client's message 20, negotiates algorithms, runs the method exchange, checks the
        /// host key and derives keys. It then sends message 21 and switches the encoder, waits for
        /// the server's message 21, and installs the next decoder before setting xklrw. Any failure
        /// closes the session and is rethrown as mijkt annotated with the negotiation.
        /// </summary>
        void ExchangeKeys(byte[] serverKexInitPacket)
        {
            bool haveServerKexInit;
            ylfon currentSettings;
            lock (syncRoot)
            {
                // State xklrw moves to yqzng to start a client rekey, which cannot be combined
                // with a packet from the server. States other than these two are refused.
                buvtz current = state;
                if (current != buvtz.yqzng)
                {
                    if (current == buvtz.xklrw)
                    {
                        if (serverKexInitPacket != null)
                        {
                            throw new mijkt(rblbr.bnohk, global::gp.he(12290));
                        }
                        state = buvtz.yqzng;
                    }
                    else
                    {
                        throw new mijkt(rblbr.bnohk, global::gp.he(12290));
                    }
                }
                haveServerKexInit = serverKexInit != null;
                currentSettings = settings;
                strictKexRequested = currentSettings.gdvzq;
                StartReader();
            }
            ppmwu(jvmqm.rmlab, global::gp.he(12261));
            krfrj negotiator = null;
            try
            {
                var clientKexInit = new dcluc(currentSettings, serverIdentification);
                // Sent forced because the state is already yqzng. The serialized bytes are kept
                // for rjcuo.
                ceguj(clientKexInit, true);
                byte[] clientKexInitBytes = clientKexInit.sbpvl(encoding);
                // Without a packet from the reader, the server's message 20 is taken from the
                // transport queue.
                if (serverKexInitPacket == null)
                {
                    serverKexInitPacket = qbrvs(lqdaw.runri);
                }
                dcluc serverInit = haveServerKexInit ? serverKexInit : new dcluc(serverKexInitPacket, 0, serverKexInitPacket.Length, encoding);
                psabj = negotiator = new krfrj(serverInit);
                if (strictKex)
                {
                    ppmwu(jvmqm.pnous, global::gp.he(12274));
                }
                Rebex.Net.SshKeyExchangeAlgorithm kexAlgorithm;
                string kexName;
                Rebex.Net.SshHostKeyAlgorithm hostKeyAlgorithm;
                string hostKeyName;
                // Each direction gets its own cipher. A MAC is negotiated only when that cipher
                // does not report aidzt, and a compression name is null when no compression
                // applies.
                vohik outgoingCipher = serverInit.jnmli(clientKexInit, currentSettings);
                vohik incomingCipher = serverInit.iuspd(clientKexInit, currentSettings);
                gzrcv outgoingMac = outgoingCipher != null && outgoingCipher.aidzt ? null : serverInit.disxs(clientKexInit);
                gzrcv incomingMac = incomingCipher != null && incomingCipher.aidzt ? null : serverInit.umtnx(clientKexInit);
                string outgoingCompression = serverInit.fvuhm(clientKexInit);
                string incomingCompression = serverInit.hzbji(clientKexInit);
                pntff keyExchange = serverInit.oekbp(clientKexInit, out kexAlgorithm, out kexName, out hostKeyAlgorithm, out hostKeyName);
                cuxfd.wmesu(serverInit, kexAlgorithm, hostKeyAlgorithm, outgoingCipher, incomingCipher, outgoingMac, incomingMac);
                // When the server's message 20 has lqvkn set and eczpj rejects it against the
                // client's, the server's next queued message is discarded. That message must have
                // a number of 30 or more.
                if (serverInit.lqvkn && !serverInit.eczpj(clientKexInit))
                {
                    byte[] ignored = qbrvs(lqdaw.runri);
                    if (ignored[0] < 30)
                    {
                        throw new mijkt(xhmuy.ggaog, roihn.ihwnc(global::gp.he(5140), ignored[0]));
                    }
                }
                dtmgz oldDecoder = decoder;
                wdpzj exchange;
                byte[] exchangeHash;
                xgavb hostState;
                // rjcuo runs the method exchange with both identification lines and both message
                // 20 payloads. It returns the exchange hash and the server host state.
                keyExchange.rjcuo(this, clientVersion, serverVersion, clientKexInitBytes, serverKexInitPacket, out exchange, out exchangeHash, out hostState);
                serverState = hostState;
                // RSA host keys smaller than settings.ynact are refused before the fingerprint
                // check; a key size of 1024 against a minimum of 2048 fails.
                if (serverState.pdegy == Rebex.Net.SshHostKeyAlgorithm.RSA)
                {
                    int keySize = serverState.cjpcc;
                    int minimumKeySize = currentSettings.ynact;
                    ltbql(jvmqm.pnous, global::gp.he(12245), new object[] { keySize, minimumKeySize });
                    if (keySize < minimumKeySize)
                    {
                        throw new mijkt(xhmuy.qtlej, roihn.dtqqj(global::gp.he(12049), global::gp.he(11434), keySize, minimumKeySize));
                    }
                }
                CheckServerFingerprint(serverState);
                // The first exchange hash becomes the session id. Later exchanges derive keys from
                // their own hash but keep the original id.
                if (sessionId == null)
                {
                    sessionId = (byte[])exchangeHash.Clone();
                }
                // Keys are derived with the SSH letters: A and B for the outgoing and incoming
                // initial values, C and D for the cipher keys, and E and F for the MAC keys. Each
                // is sized by the cipher's ccuoy or hzzee, or by the MAC's jobjp.
                uvjet keys = exchange.lchmx(exchangeHash, sessionId);
                outgoingCipher.wvusi(keys.ttwti('A', outgoingCipher.ccuoy));
                incomingCipher.wvusi(keys.ttwti('B', incomingCipher.ccuoy));
                outgoingCipher.fhvzz(keys.ttwti('C', outgoingCipher.hzzee));
                incomingCipher.fhvzz(keys.ttwti('D', incomingCipher.hzzee));
                // For servers matched by UsesShortMacKeys, SHA1 MAC keys are cut to 16 bytes in
                // both directions.
                bool shortMacKeys = UsesShortMacKeys();
                if (outgoingMac != null)
                {
                    if (shortMacKeys && outgoingMac.mcmvs == Rebex.Net.SshMacAlgorithm.SHA1)
                    {
                        outgoingMac.sticd = keys.ttwti('E', 16);
                    }
                    else
                    {
                        outgoingMac.sticd = keys.ttwti('E', outgoingMac.jobjp);
                    }
                }
                if (incomingMac != null)
                {
                    if (shortMacKeys && incomingMac.mcmvs == Rebex.Net.SshMacAlgorithm.SHA1)
                    {
                        incomingMac.sticd = keys.ttwti('F', 16);
                    }
                    else
                    {
                        incomingMac.sticd = keys.ttwti('F', incomingMac.jobjp);
                    }
                }
                exchange.itoyp();
                // Message 21 goes out under the old encoder, and the encoder is replaced right
                // after, so every later packet uses the new keys. With strictKex the new encoder
                // gets cnnai, and one particular compression name calls jlnvf on it.
                var newKeys = new kdrxk();
                ceguj(newKeys, true);
                encoder.wgspn();
                int? compressionLevel;
                if (outgoingCompression != null)
                {
                    compressionLevel = settings.ywmho;
                }
                else
                {
                    compressionLevel = null;
                }
                encoder = outgoingCipher.jbson(encoder, outgoingMac, compressionLevel);
                if (strictKex)
                {
                    encoder.cnnai();
                }
                if (outgoingCompression == global::gp.he(5566))
                {
                    encoder.jlnvf();
                }
                // Option bit 0x400000 sends an ukmiw message, the type the reader parses for
                // message 7, under the new encoder.
                if ((options & (zfsog)0x400000) != 0)
                {
                    var extInfo = new ukmiw();
                    ceguj(extInfo, true);
                }
                // By now the reader has removed the old decoder on the server's message 21 and is
                // waiting on decoderReady. This reply is that message, taken from the queue and
                // parsed by kdrxk.
                byte[] reply = qbrvs(lqdaw.runri);
                new kdrxk(reply, 0, reply.Length, encoding);
                // Installing the decoder, setting xklrw and signalling decoderReady together let
                // the reader resume with the new keys and release senders waiting in ceguj.
                lock (syncRoot)
                {
                    lock (decoderLock)
                    {
                        if (haveServerKexInit)
                        {
                            extInfoAllowed = serverInit.lzqfj(clientKexInit);
                        }
                        decoder = incomingCipher.axtja(oldDecoder, incomingMac, incomingCompression != null);
                        if (strictKex)
                        {
                            decoder.cnnai();
                        }
                        if (incomingCompression == global::gp.he(5566))
                        {
                            decoder.jlnvf();
                        }
                        sessionInfo = new fzvyk(outgoingMac, incomingMac, outgoingCipher, incomingCipher, kexAlgorithm, kexName, hostKeyAlgorithm, hostKeyName, outgoingCompression != null, incomingCompression != null, strictKex);
                        state = buvtz.xklrw;
                        decoderReady.Set();
                    }
                }
                ppmwu(jvmqm.rmlab, global::gp.he(11425));
            }
            catch (Exception ex)
            {
                // Errors get the negotiation state and a message prefix attached, are logged, and
                // close the session before being rethrown. Exceptions that are not mijkt are
                // wrapped as qtlej.
                mijkt sshError = ex as mijkt;
                if (sshError != null)
                {
                    sshError.ijvzg(negotiator);
                    sshError.pimhk = global::gp.he(11407) + (sshError.pimhk ?? global::gp.he(11412));
                    ppmwu(jvmqm.fcewx, sshError.uqxfj());
                    ywpwb(ex);
                    throw;
                }
                string message = global::gp.he(11407) + ex.Message;
                ppmwu(jvmqm.fcewx, message);
                ywpwb(ex);
                sshError = new mijkt(xhmuy.qtlej, global::gp.he(11408), ex);
                sshError.ijvzg(negotiator);
                throw sshError;
            }
        }

        /// <summary>
        /// For a session built on an already connected layer. In state xnege the identification
        /// lines are exchanged first. In any later state only ExchangeKeys runs, which starts a
        /// client rekey when keys are already in use.
        /// </summary>
        public void unhoe()
        {
            try
            {
                lock (syncRoot)
                {
                    if (state == buvtz.xnege)
                    {
                        ExchangeVersions();
                    }
                }
            }
            catch (Exception e)
            {
                hjlul(e);
                throw;
            }
            ExchangeKeys(null);
        }

        /// <summary>
        /// Returns the next authentication reply, skipping banners (53) after raising them. On 52
        /// the encoder gets jlnvf, the counterpart of the decoder call in HandlePacket.
        /// </summary>
        byte[] ReceiveAuthMessage()
        {
            while (true)
            {
                byte[] message = qbrvs(lqdaw.stmee);
                switch (message[0])
                {
                    case 52:
                        ppmwu(jvmqm.pnous, global::gp.he(11516));
                        encoder.jlnvf();
                        return message;
                    case 53:
                        var banner = new ydrhl(message, 0, message.Length, encoding);
                        RaiseBanner(banner.vwozg);
                        break;
                    default:
                        return message;
                }
            }
        }

        /// <summary>
        /// Changes the password with one request and reports the result. 52 marks the session
        /// authenticated and returns iqgrq; 51 returns iiazd when mhngq is set and bbovd otherwise;
        /// 60 throws. The authenticating flag keeps other authentication calls out until finally
        /// clears it.
        /// </summary>
        public nsvav nqibi(string userName, string password, string newPassword)
        {
            if (userName == null)
            {
                throw new ArgumentNullException(global::gp.he(11463));
            }
            if (password == null)
            {
                throw new ArgumentNullException(global::gp.he(11480));
            }
            if (newPassword == null)
            {
                throw new ArgumentNullException(global::gp.he(11308));
            }
            try
            {
                lock (syncRoot)
                {
                    if (authenticating)
                    {
                        throw new mijkt(rblbr.bnohk, global::gp.he(11296));
                    }
                    if (authenticated)
                    {
                        throw new mijkt(rblbr.bnohk, global::gp.he(11295));
                    }
                    if (state != buvtz.xklrw && state != buvtz.yqzng)
                    {
                        throw new mijkt(rblbr.bnohk, global::gp.he(12290));
                    }
                    authenticating = true;
                }
                try
                {
                    RequestAuthService();
                    pcvnq(new rfotg(global::gp.he(11366), userName, password, newPassword, encoding));
                    byte[] reply = ReceiveAuthMessage();
                    switch (reply[0])
                    {
                        case 52:
                            authenticated = true;
                            return nsvav.iqgrq;
                        case 60:
                            throw new mijkt(xhmuy.oxyhg, global::gp.he(11381));
                        case 51:
                            var failure = new hrylz(reply, 0, reply.Length, encoding);
                            if (failure.mhngq)
                            {
                                return nsvav.iiazd;
                            }
                            return nsvav.bbovd;
                        default:
                            throw new mijkt(xhmuy.oxyhg, roihn.ihwnc(global::gp.he(2926), reply[0]));
                    }
                }
                finally
                {
                    lock (syncRoot)
                    {
                        authenticating = false;
                    }
                }
            }
            catch (Exception e)
            {
                hjlul(e);
                throw;
            }
        }

        /// <summary>
        /// The user name may be null here; AuthenticateCore then asks for it through the prompt
        /// handler and tries methods without keys.
        /// </summary>
        public void vjsqj(string userName)
        {
            AuthenticateCore(userName, null, itbpu.tkvce<yxfeb>(), null, true);
        }

        /// <summary>
        /// The single key is turned into a vtjyj list through the explicit conversions.
        /// </summary>
        public void kfsck(string userName, ppnnr privateKey)
        {
            if (userName == null)
            {
                throw new ArgumentNullException(global::gp.he(11463));
            }
            if (privateKey == null)
            {
                throw new ArgumentNullException(global::gp.he(15133));
            }
            AuthenticateCore(userName, null, (vtjyj<yxfeb>)(yxfeb)privateKey, null, false);
        }

        /// <summary>
        /// An empty user name or an empty key list (wxjwy) is refused before any network traffic.
        /// </summary>
        public void sevzg(string userName, gapfx keys)
        {
            if (userName == null)
            {
                throw new ArgumentNullException(global::gp.he(11463));
            }
            if (userName.Length == 0)
            {
                throw new ArgumentException(global::gp.he(11463));
            }
            if (keys == null)
            {
                throw new ArgumentNullException(global::gp.he(11663));
            }
            vtjyj<yxfeb> keyList = keys.cdirr();
            if (keyList.wxjwy)
            {
                throw new ArgumentNullException(global::gp.he(11670));
            }
            AuthenticateCore(userName, null, keyList, null, false);
        }

        public void tgpus(string userName, string password)
        {
            if (userName == null)
            {
                throw new ArgumentNullException(global::gp.he(11463));
            }
            if (password == null)
            {
                throw new ArgumentNullException(global::gp.he(26417));
            }
            AuthenticateCore(userName, password, itbpu.tkvce<yxfeb>(), null, false);
        }

        /// <summary>
        /// Either credential may be null, but not both. A missing key becomes an empty list, so
        /// only password-based methods remain.
        /// </summary>
        public void dfaov(string userName, string password, ppnnr privateKey)
        {
            if (userName == null)
            {
                throw new ArgumentNullException(global::gp.he(11463));
            }
            if (password == null && privateKey == null)
            {
                throw new ArgumentException(global::gp.he(11670));
            }
            vtjyj<yxfeb> keyList;
            if (privateKey == null)
            {
                keyList = itbpu.tkvce<yxfeb>();
            }
            else
            {
                keyList = itbpu.izqqk<yxfeb>((yxfeb)privateKey);
            }
            AuthenticateCore(userName, password, keyList, null, false);
        }

        /// <summary>
        /// Like dfaov, but with a key set. A call with no password whose set yields no keys is
        /// refused.
        /// </summary>
        public void jvpnw(string userName, string password, gapfx keys)
        {
            if (userName == null)
            {
                throw new ArgumentNullException(global::gp.he(11463));
            }
            if (userName.Length == 0)
            {
                throw new ArgumentException(global::gp.he(11463));
            }
            if (password == null && keys == null)
            {
                throw new ArgumentException(global::gp.he(11670));
            }
            vtjyj<yxfeb> keyList = keys != null ? keys.cdirr() : itbpu.tkvce<yxfeb>();
            if (password == null && keyList.wxjwy)
            {
                throw new ArgumentException(global::gp.he(11670));
            }
            AuthenticateCore(userName, password, keyList, null, false);
        }

        /// <summary>
        /// GSSAPI only. Inside AuthenticateCore the empty user name is replaced by the credentials'
        /// names or by Environment.UserName.
        /// </summary>
        public void kesdy(gscal credentials)
        {
            if (credentials == null)
            {
                throw new ArgumentNullException(global::gp.he(11712));
            }
            AuthenticateCore("", null, itbpu.tkvce<yxfeb>(), credentials, false);
        }

        /// <summary>
        /// Internal entry for a prepared key list; it needs a password or at least one key.
        /// </summary>
        internal void oxzry(string userName, string password, vtjyj<yxfeb> keys)
        {
            if (userName == null)
            {
                throw new ArgumentNullException(global::gp.he(11463));
            }
            if (password == null && keys.wxjwy)
            {
                throw new ArgumentException(global::gp.he(11670));
            }
            AuthenticateCore(userName, password, keys, null, false);
        }

        /// <summary>
        /// Sends the service request once per session and waits for the accept from the transport
        /// queue. Later authenticate calls skip it.
        /// </summary>
        void RequestAuthService()
        {
            if (authServiceAccepted)
            {
                return;
            }
            ceguj(new stzab(global::gp.he(11732)), false);
            byte[] reply = qbrvs(lqdaw.runri);
            new cwstf(reply, 0, reply.Length, encoding);
            authServiceAccepted = true;
        }

        /// <summary>
        /// During GSSAPI, messages 64 and 65 are only logged; returning true tells the caller to
        /// read the next message.
        /// </summary>
        bool HandleInfoMessage(byte[] message)
        {
            switch (message[0])
            {
                case 64:
                    var info = new puikc(message, 0, message.Length, encoding);
                    ltbql(jvmqm.pnous, global::gp.he(11561), new object[] { info.abgaz });
                    return true;
                case 65:
                    var tokenMessage = new kcgon(message, 0, message.Length);
                    byte[] token = tokenMessage.rtvjm;
                    rowxg(jvmqm.pnous, global::gp.he(11523), token, 0, token.Length);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// GSSAPI exchange. It offers the credentials' mechanisms, takes the one the server names
        /// in message 60, and trades tokens through an mvfmm context until the context reports
        /// completion. On completion it signs the session id, the value 50, the user name, the
        /// service and the method name, and sends the result. Success (52) counts only after
        /// completion. Not available where xrpcj.ozbut is set.
        /// </summary>
        void AuthenticateGssapi(string target, string userName, gscal credentials)
        {
            if (xrpcj.ozbut)
            {
                throw new mijkt(xhmuy.oxyhg, global::gp.he(11647));
            }
            string[] mechanisms = credentials.kixnj();
            if (mechanisms.Length == 0)
            {
                throw new mijkt(xhmuy.oxyhg, global::gp.he(8892));
            }
            ltbql(jvmqm.pnous, global::gp.he(8938), new object[] { string.Join(global::gp.he(27598), mechanisms) });
            ceguj(rfotg.tsgyo(global::gp.he(11366), userName, mechanisms), false);
            byte[] message;
            do
            {
                message = ReceiveAuthMessage();
            } while (HandleInfoMessage(message));
            string mechanism;
            switch (message[0])
            {
                case 60:
                    mechanism = new ixkzn(message, 0, message.Length, encoding).pacid.coxkm;
                    break;
                case 51:
                    new hrylz(message, 0, message.Length, encoding);
                    throw new mijkt(xhmuy.oxyhg, global::gp.he(8745));
                default:
                    throw new mijkt(xhmuy.oxyhg, roihn.ihwnc(global::gp.he(2926), message[0]));
            }
            ltbql(jvmqm.pnous, global::gp.he(8902), new object[] { mechanism });
            mvfmm context = null;
            try
            {
                // Both mechanisms start from the flag value 65552. The second adds 2, adds 1 when
                // credentials.lgnol is set, and prefixes the target with a fixed string.
                itwir flags = (itwir)65552;
                if (mechanism == global::gp.he(474))
                {
                    context = new mvfmm(global::gp.he(32582), (plwps)16, target, flags, credentials.doynq, credentials.livtr, credentials.lqmiw);
                }
                else if (mechanism == global::gp.he(289))
                {
                    flags |= (itwir)2;
                    if (credentials.lgnol)
                    {
                        flags |= (itwir)1;
                    }
                    context = new mvfmm(global::gp.he(32597), (plwps)16, global::gp.he(8734) + target, flags, credentials.doynq, credentials.livtr, credentials.lqmiw);
                }
                else
                {
                    throw new mijkt(xhmuy.oxyhg, global::gp.he(270));
                }
                byte[] inputToken = null;
                // A token message 61 is valid only before completion, and success 52 only after
                // it; a failure 51 ends the attempt at any point. An empty output token is not
                // sent.
                while (true)
                {
                    bool complete = false;
                    byte[] outputToken = context.kvegs(inputToken, out complete);
                    if (outputToken.Length != 0)
                    {
                        pcvnq(new qqckp(outputToken));
                    }
                    if (complete)
                    {
                        var writer = new unumi(encoding);
                        zpwfj.uyhqa(writer, sessionId, false);
                        zpwfj.wzvas(writer, 50);
                        zpwfj.ctveo(writer, userName);
                        zpwfj.ctveo(writer, global::gp.he(11366));
                        zpwfj.ctveo(writer, global::gp.he(5508));
                        outputToken = context.tvgkv(writer.ToArray());
                        pcvnq(new cjiqy(outputToken));
                    }
                    try
                    {
                        do
                        {
                            message = ReceiveAuthMessage();
                        } while (HandleInfoMessage(message));
                    }
                    catch (mijkt ex)
                    {
                        // A bnohk error while waiting after completion is reported as a vujxt
                        // error.
                        if (complete && ex.orham == rblbr.bnohk)
                        {
                            throw new mijkt(xhmuy.vujxt, global::gp.he(8724));
                        }
                        throw;
                    }
                    byte type = message[0];
                    if (type == 51)
                    {
                        new hrylz(message, 0, message.Length, encoding);
                        throw new mijkt(xhmuy.oxyhg, global::gp.he(8724));
                    }
                    if (type == 52)
                    {
                        if (complete)
                        {
                            return;
                        }
                        throw new mijkt(xhmuy.oxyhg, roihn.ihwnc(global::gp.he(5140), message[0]));
                    }
                    if (type != 61)
                    {
                        throw new mijkt(xhmuy.oxyhg, roihn.ihwnc(global::gp.he(2926), message[0]));
                    }
                    if (complete)
                    {
                        throw new mijkt(xhmuy.oxyhg, roihn.ihwnc(global::gp.he(5140), message[0]));
                    }
                    // The server's token becomes the input for the next round.
                    inputToken = new qqckp(message, 0, message.Length, encoding).sofjj;
                }
            }
            catch (enkrs ex)
            {
                // Context errors of type enkrs become oxyhg errors, and the context is disposed on
                // every exit.
                throw new mijkt(xhmuy.oxyhg, ex.Message, ex);
            }
            finally
            {
                if (context != null)
                {
                    context.Dispose();
                }
            }
        }

        /// <summary>
        /// Sends one password request. When password is null it asks through AskUser first, with
        /// one prompt that is not echoed. Returns true on 52, and false with the remaining methods
        /// on partial success. Every other outcome throws, so AuthenticateCore continues only after
        /// a partial success.
        /// </summary>
        bool AuthenticatePassword(string userName, string password, out string[] methods)
        {
            if (password == null)
            {
                password = AskUser(edmor, global::gp.he(8826), new string[] { global::gp.he(8774) }, new bool[1])[0].sufjn;
            }
            ltbql(jvmqm.pnous, global::gp.he(8792), new object[] { userName });
            ceguj(new rfotg(global::gp.he(11366), userName, password, encoding), false);
            byte[] reply = ReceiveAuthMessage();
            switch (reply[0])
            {
                case 52:
                    authenticated = true;
                    lnths = userName;
                    methods = new string[0];
                    return true;
                // A full failure that still lists the password method is reported as a wrong
                // password. An empty list gives a generic message, and any other list is appended
                // to that message.
                case 51:
                    var failure = new hrylz(reply, 0, reply.Length, encoding);
                    if (failure.mhngq)
                    {
                        methods = failure.bwqzn;
                        ltbql(jvmqm.pnous, global::gp.he(9138), new object[] { string.Join(global::gp.he(27901), methods) });
                        return false;
                    }
                    if (Array.IndexOf(failure.bwqzn, global::gp.he(26417), 0, failure.bwqzn.Length) >= 0)
                    {
                        throw new mijkt(xhmuy.oxyhg, global::gp.he(8969));
                    }
                    if (failure.bwqzn.Length == 0)
                    {
                        throw new mijkt(xhmuy.oxyhg, global::gp.he(9206));
                    }
                    throw new mijkt(xhmuy.oxyhg, global::gp.he(9206) + roihn.ihwnc(global::gp.he(8997), string.Join(global::gp.he(27901), failure.bwqzn)));
                case 60:
                    // A reply 60 to a password request raises an oydae error.
                    throw new mijkt(rblbr.oydae, global::gp.he(9080));
                default:
                    throw new mijkt(xhmuy.oxyhg, roihn.ihwnc(global::gp.he(2926), reply[0]));
            }
        }

        /// <summary>
        /// Keyboard-interactive loop: each message 60 is answered with one xterj until 51 or 52
        /// arrives. A supplied password answers, once, the first single prompt that contains a
        /// given substring (ignoring case) or starts with a prefix followed by the user name. Other
        /// prompts go to AskUser. Success clears the caller's password if it was used this way. On
        /// failure, the error depends on the number of rounds, whether the user was prompted and
        /// whether the method is still offered.
        /// </summary>
        bool AuthenticateKeyboardInteractive(string userName, ref string password, out string[] methods)
        {
            ltbql(jvmqm.pnous, global::gp.he(9041), new object[] { userName });
            var request = new rfotg(global::gp.he(11366), userName, new string[0]);
            ceguj(request, false);
            int rounds = 0;
            bool prompted = false;
            bool passwordUsed = false;
            byte[] reply;
            while (true)
            {
                reply = ReceiveAuthMessage();
                byte type = reply[0];
                if (type == 51)
                {
                    break;
                }
                if (type == 52)
                {
                    authenticated = true;
                    lnths = userName;
                    if (passwordUsed)
                    {
                        password = null;
                    }
                    methods = new string[0];
                    return true;
                }
                if (type != 60)
                {
                    throw new mijkt(xhmuy.oxyhg, roihn.ihwnc(global::gp.he(5140), reply[0]));
                }
                rounds++;
                var info = new rrxwn(reply, 0, reply.Length, encoding);
                xterj response = null;
                if (password != null && !passwordUsed && info.ngobb.Length == 1)
                {
                    string prompt = info.ngobb[0];
                    if (prompt.IndexOf(global::gp.he(8326), StringComparison.OrdinalIgnoreCase) >= 0 || prompt.StartsWith(global::gp.he(8351) + userName, StringComparison.Ordinal))
                    {
                        passwordUsed = true;
                        response = new xterj(new string[] { password });
                    }
                }
                // If the handler gives no answers, a round with zero prompts still gets an empty
                // reply. Otherwise the round fails, with the prompts and the round count in the
                // message.
                if (response == null)
                {
                    ppmwu(jvmqm.rmlab, global::gp.he(8429));
                    hewkf answers = AskUser(info.bvvkz, info.jlkte, info.ngobb, info.jitco);
                    if (answers.Count > 0)
                    {
                        prompted = true;
                        response = new xterj(answers.aeezo());
                    }
                }
                if (response == null && info.ngobb.Length == 0)
                {
                    response = new xterj(Array.Empty<string>());
                }
                if (response == null)
                {
                    throw new mijkt(xhmuy.oxyhg, roihn.ozcij(global::gp.he(8437), string.Join(global::gp.he(27901), info.ngobb), rounds));
                }
                ceguj(response, false);
            }
            var failure = new hrylz(reply, 0, reply.Length, encoding);
            if (failure.mhngq)
            {
                methods = failure.bwqzn;
                ltbql(jvmqm.pnous, global::gp.he(9138), new object[] { string.Join(global::gp.he(27901), methods) });
                return false;
            }
            bool keyboardAllowed = Array.IndexOf(failure.bwqzn, global::gp.he(5524), 0, failure.bwqzn.Length) >= 0;
            // After at least one round, a method no longer offered, a prompted user or an unused
            // password each give their own error. A failure after only the automatic password
            // answer is reported like a wrong password. With no rounds, a server that still offers
            // the method gets its own message.
            if (rounds > 0)
            {
                if (!keyboardAllowed)
                {
                    throw new mijkt(xhmuy.oxyhg, global::gp.he(8275));
                }
                if (prompted || !passwordUsed)
                {
                    throw new mijkt(xhmuy.oxyhg, global::gp.he(8290));
                }
                throw new mijkt(xhmuy.oxyhg, global::gp.he(8969));
            }
            if (keyboardAllowed)
            {
                throw new mijkt(xhmuy.oxyhg, global::gp.he(8606));
            }
            if (failure.bwqzn.Length == 0)
            {
                throw new mijkt(xhmuy.oxyhg, global::gp.he(9206));
            }
            throw new mijkt(xhmuy.oxyhg, global::gp.he(9206) + roihn.ihwnc(global::gp.he(8997), string.Join(global::gp.he(27901), failure.bwqzn)));
        }

        /// <summary>
        /// Tries keys from choice onward until one succeeds. The first request is normally signed;
        /// a key with wpfsw, a server matched by IsSpecialServer or option uaczk send an unsigned
        /// query first, and a reply 60 then triggers the signed request. Success on an unsigned
        /// request is an error. Returns false only on partial success. A full failure moves to the
        /// next usable key while the server still offers the method, and throws when none remain.
        /// </summary>
        bool AuthenticatePublicKey(string userName, vtjyj<yxfeb> keys, KeyChoice choice, out string[] methods)
        {
            while (true)
            {
                yxfeb key = choice.Key;
                bool sign;
                if (key.wpfsw)
                {
                    sign = false;
                }
                else if (IsSpecialServer())
                {
                    sign = false;
                }
                else if ((options & zfsog.uaczk) != 0)
                {
                    sign = false;
                }
                else
                {
                    sign = true;
                }
                // rsaSha2 is passed to rfotg for RSA keys when option nfxod is set.
                bool rsaSha2 = key.fkwdh == Rebex.Net.SshHostKeyAlgorithm.RSA && (options & zfsog.nfxod) != 0;
                // Signature algorithms come from the server's ext info when it was received.
                // Otherwise RSA keys on servers whose identification has one of two substrings at
                // index 8 use one fixed name, and all other cases use the names from the
                // negotiation.
                string[] algorithms = puyaa;
                if (algorithms == null)
                {
                    if (serverIdentification != null
                        && (serverIdentification.IndexOf(global::gp.he(8655), StringComparison.Ordinal) == 8 || serverIdentification.IndexOf(global::gp.he(8642), StringComparison.Ordinal) == 8)
                        && key.fkwdh == Rebex.Net.SshHostKeyAlgorithm.RSA)
                    {
                        algorithms = new string[] { global::gp.he(5918) };
                    }
                    else
                    {
                        algorithms = psabj.luhcm;
                    }
                }
                string algorithm = settings.gcyps(key, algorithms);
                string fingerprint = key.zogux.fpylw((SignatureHashAlgorithm)4, true);
                ltbql(jvmqm.pnous, global::gp.he(8658), new object[] { userName, algorithm, fingerprint });
                ceguj(new rfotg(global::gp.he(11366), userName, sessionId, key, algorithm, sign, rsaSha2), false);
                byte[] reply = ReceiveAuthMessage();
                bool retried = false;
                // A 60 after a signed request is only logged. After an unsigned query it sets
                // retried, so a later failure of the signed request logs an extra line.
                if (reply[0] == 60)
                {
                    if (sign)
                    {
                        ppmwu(jvmqm.pnous, global::gp.he(8558));
                    }
                    else
                    {
                        retried = true;
                    }
                    sign = true;
                    ceguj(new rfotg(global::gp.he(11366), userName, sessionId, key, algorithm, sign, rsaSha2), false);
                    reply = ReceiveAuthMessage();
                }
                byte type = reply[0];
                if (type == 52)
                {
                    if (!sign)
                    {
                        ppmwu(jvmqm.pnous, global::gp.he(8538));
                        throw new mijkt(xhmuy.oxyhg, global::gp.he(8538));
                    }
                    authenticated = true;
                    lnths = userName;
                    methods = new string[0];
                    return true;
                }
                if (type != 51)
                {
                    throw new mijkt(xhmuy.oxyhg, roihn.ihwnc(global::gp.he(2926), reply[0]));
                }
                var failure = new hrylz(reply, 0, reply.Length, encoding);
                if (failure.mhngq)
                {
                    methods = failure.bwqzn;
                    ltbql(jvmqm.pnous, global::gp.he(9138), new object[] { string.Join(global::gp.he(27901), methods) });
                    return false;
                }
                if (retried)
                {
                    ppmwu(jvmqm.pnous, global::gp.he(9866));
                }
                if (choice.HasMore)
                {
                    if (Array.IndexOf(failure.bwqzn, global::gp.he(5601), 0, failure.bwqzn.Length) < 0)
                    {
                        ppmwu(jvmqm.pnous, global::gp.he(9968));
                        throw new mijkt(xhmuy.oxyhg, global::gp.he(9788));
                    }
                    choice = SelectKey(keys, choice.Index);
                }
                else
                {
                    choice = default(KeyChoice);
                }
                if (!choice.HasKey)
                {
                    throw new mijkt(xhmuy.oxyhg, global::gp.he(9788));
                }
            }
        }

        /// <summary>
        /// Runs the authentication flow shared by the public entry points. It first sends a request
        /// carrying only the user name: 52 means nothing more is needed, and 51 lists the methods
        /// to try. GSSAPI runs when credentials are given and allowed. Otherwise public key,
        /// password and keyboard-interactive are tried in that order, each once, and the loop goes
        /// on only after a partial success returned a new method list. authenticating is held for
        /// the whole flow.
        /// </summary>
        void AuthenticateCore(string userName, string password, vtjyj<yxfeb> keys, gscal credentials, bool interactive)
        {
            try
            {
                string gssTarget = null;
                // The first usable key is selected before locking. SelectKey throws when every key
                // was unusable.
                KeyChoice choice = SelectKey(keys, -1);
                lock (syncRoot)
                {
                    if (authenticating)
                    {
                        throw new mijkt(rblbr.bnohk, global::gp.he(11296));
                    }
                    if (authenticated)
                    {
                        throw new mijkt(rblbr.bnohk, global::gp.he(11295));
                    }
                    if (state != buvtz.xklrw && state != buvtz.yqzng)
                    {
                        throw new mijkt(rblbr.bnohk, global::gp.he(12290));
                    }
                    // The GSSAPI target is credentials.bgymf, else the host name given to kqqav.
                    // The user name is qbmie, else doynq, else Environment.UserName. Any password
                    // is dropped.
                    if (credentials != null)
                    {
                        gssTarget = credentials.bgymf;
                        if (gssTarget == null)
                        {
                            gssTarget = targetHost;
                        }
                        if (gssTarget == null)
                        {
                            throw new InvalidOperationException(global::gp.he(10153));
                        }
                        if (string.IsNullOrEmpty(credentials.qbmie))
                        {
                            userName = credentials.doynq;
                        }
                        else
                        {
                            userName = credentials.qbmie;
                        }
                        if (userName == null || userName.Length == 0)
                        {
                            userName = Environment.UserName;
                        }
                        password = null;
                    }
                    authenticating = true;
                }
                try
                {
                    // Interactive callers without a user name are asked for one, with the prompt
                    // echoed; this needs a prompt handler (kwoln).
                    if (userName == null & interactive)
                    {
                        if (!kwoln)
                        {
                            ppmwu(jvmqm.rmlab, global::gp.he(10140));
                            throw new mijkt(xhmuy.oxyhg, global::gp.he(12869));
                        }
                        userName = AskUser(edmor, global::gp.he(10180), new string[] { global::gp.he(10193) }, new bool[] { true })[0].sufjn;
                    }
                    RequestAuthService();
                    string[] methods = null;
                    ceguj(new rfotg(global::gp.he(11366), userName), false);
                    while (methods == null)
                    {
                        byte[] reply = ReceiveAuthMessage();
                        switch (reply[0])
                        {
                            case 51:
                                var failure = new hrylz(reply, 0, reply.Length, encoding);
                                methods = failure.bwqzn;
                                if (methods.Length != 0)
                                {
                                    ltbql(jvmqm.pnous, global::gp.he(10027), new object[] { userName, string.Join(global::gp.he(27598), methods) });
                                }
                                else
                                {
                                    ltbql(jvmqm.pnous, global::gp.he(10010), new object[] { userName });
                                }
                                break;
                            case 52:
                                authenticated = true;
                                lnths = userName;
                                return;
                            default:
                                throw new mijkt(xhmuy.oxyhg, roihn.ihwnc(global::gp.he(2926), reply[0]));
                        }
                    }
                    jcxsi allowed = settings.wvhbk;
                    // GSSAPI needs both the server's method list and the lioyq flag in
                    // settings.wvhbk. Each other method likewise needs its own flag.
                    bool gssapiAllowed = Array.IndexOf(methods, global::gp.he(5508), 0, methods.Length) >= 0 && (allowed & jcxsi.lioyq) != 0;
                    if (credentials != null & gssapiAllowed)
                    {
                        AuthenticateGssapi(gssTarget, userName, credentials);
                        authenticated = true;
                        lnths = userName;
                        return;
                    }
                    // Options pzyzq and 0x200000 defer public key or password by one pass. The
                    // first time that method would be tried, the flag is cleared and the next
                    // method is tried instead.
                    bool skipPublicKey = (options & zfsog.pzyzq) != 0;
                    bool skipPassword = (options & (zfsog)0x200000) != 0;
                    bool passwordTried = false;
                    bool keyboardTried = false;
                    bool publicKeyTried = false;
                    while (true)
                    {
                        if (methods.Length == 0)
                        {
                            throw new mijkt(xhmuy.oxyhg, global::gp.he(9206));
                        }
                        bool passwordAllowed = Array.IndexOf(methods, global::gp.he(26417), 0, methods.Length) >= 0 && (allowed & jcxsi.chszc) != 0;
                        bool keyboardAllowed = Array.IndexOf(methods, global::gp.he(5524), 0, methods.Length) >= 0 && (allowed & jcxsi.cbjel) != 0;
                        bool publicKeyAllowed = Array.IndexOf(methods, global::gp.he(5601), 0, methods.Length) >= 0 && (allowed & jcxsi.ijxpn) != 0;
                        // Password needs a value, or an interactive caller with a prompt handler.
                        // Keyboard-interactive needs a password, interactive mode or a handler.
                        // Public key needs a usable key.
                        bool tryPassword = !passwordTried & passwordAllowed && (password != null || interactive && kwoln);
                        bool tryKeyboard = !keyboardTried & keyboardAllowed && (password != null | interactive || kwoln);
                        bool tryPublicKey = !publicKeyTried & publicKeyAllowed && choice.HasKey;
                        // When nothing can be tried, the error depends on whether any method was
                        // attempted. A missing prompt handler for an offered keyboard-interactive
                        // method is logged.
                        if (!tryPassword && !tryKeyboard && !tryPublicKey)
                        {
                            if (!keyboardTried & keyboardAllowed && !kwoln)
                            {
                                ppmwu(jvmqm.rmlab, global::gp.he(12805));
                            }
                            if (passwordTried | keyboardTried | publicKeyTried)
                            {
                                throw new mijkt(xhmuy.oxyhg, roihn.ihwnc(global::gp.he(10096), string.Join(global::gp.he(27901), methods)));
                            }
                            throw new mijkt(xhmuy.oxyhg, roihn.ihwnc(global::gp.he(9452), string.Join(global::gp.he(27901), methods)));
                        }
                        if (tryPublicKey)
                        {
                            if (skipPublicKey)
                            {
                                skipPublicKey = false;
                            }
                            else
                            {
                                if (AuthenticatePublicKey(userName, keys, choice, out methods))
                                {
                                    return;
                                }
                                publicKeyTried = true;
                                continue;
                            }
                        }
                        if (tryPassword)
                        {
                            if (skipPassword)
                            {
                                skipPassword = false;
                            }
                            else
                            {
                                if (AuthenticatePassword(userName, password, out methods))
                                {
                                    return;
                                }
                                // After a partial password success the password is dropped, so
                                // later methods no longer receive it.
                                password = null;
                                passwordTried = true;
                                continue;
                            }
                        }
                        if (tryKeyboard)
                        {
                            if (AuthenticateKeyboardInteractive(userName, ref password, out methods))
                            {
                                return;
                            }
                            keyboardTried = true;
                        }
                    }
                }
                finally
                {
                    lock (syncRoot)
                    {
                        authenticating = false;
                    }
                }
            }
            catch (Exception e)
            {
                hjlul(e);
                throw;
            }
        }

        /// <summary>
        /// Called when a channel closes. The channel stays as closedChannel, so late messages for
        /// it are ignored.
        /// </summary>
        internal void cfmyc(ovlxn channel)
        {
            lock (channels)
            {
                channels.Remove(channel.tyzhb);
                closedChannel = channel;
            }
        }

        /// <summary>
        /// Takes the next free id from the shared counter, which wraps from int.MaxValue to 0 and
        /// skips ids still in this session's table. It then registers a channel whose window and
        /// packet settings are adjusted for the server identification.
        /// </summary>
        ovlxn CreateChannel(kmpdg channelType, int windowSize)
        {
            lock (channels)
            {
                int id;
                do
                {
                    id = nextChannelId;
                    if (id == int.MaxValue)
                    {
                        nextChannelId = 0;
                    }
                    else
                    {
                        nextChannelId++;
                    }
                } while (channels.ContainsKey(id));
                var channel = new ovlxn(this, id, channelType, settings.gxmvy(windowSize, serverIdentification), settings.avplj(serverIdentification), encoding);
                channels.Add(id, channel);
                return channel;
            }
        }

        /// <summary>Dummy value to exclude.</summary>
        internal delegate bool byrkc<T0, T1>(out T0 result, T1 state);

        /// <summary>
        /// Flags for gjdwr. With none set, both a timeout and a close throw; dqvyz returns
        /// closedValue on close, and qekpg returns timeoutValue on timeout.
        /// </summary>
        [Flags()]
        internal enum xgnut
        {
            gfzif = 0,
            dqvyz = 1,
            qekpg = 2
        }

        /// <summary>
        /// Done when the session has closed (result null) or the channel's mhmgf has become
        /// nonzero.
        /// </summary>
        bool TryGetOpenedChannel(out ovlxn channel, ovlxn pending)
        {
            if (state == buvtz.udsnu)
            {
                channel = null;
                return true;
            }
            if (pending.mhmgf != 0)
            {
                channel = pending;
                return true;
            }
            channel = null;
            return false;
        }

        /// <summary>
        /// Opens a channel and waits for the server's answer. The maximum packet size is max(16384,
        /// window - 2048) before settings.goptg adjusts it: a 131072 window gives 129024, and an
        /// 8192 window gives 16384. A null result means the session closed, and an open failure
        /// recorded in jusar is thrown.
        /// </summary>
        ovlxn OpenChannel(kmpdg channelType, int windowSize, params object[] arguments)
        {
            try
            {
                lock (syncRoot)
                {
                    if (!CheckReaderAlive())
                    {
                        throw new mijkt(rblbr.bnohk, global::gp.he(12290));
                    }
                }
                ovlxn channel = CreateChannel(channelType, windowSize);
                int packetSize = Math.Max(16384, windowSize - 2048);
                packetSize = settings.goptg(packetSize);
                var request = new iaiwm(channel, packetSize, arguments);
                ltbql(jvmqm.pnous, global::gp.he(9254), new object[] { request.dsnrm, request.xnxav, request.beatn });
                pcvnq(request);
                channel = roqkj<ovlxn, ovlxn>(TryGetOpenedChannel, channel);
                if (channel == null)
                {
                    throw new mijkt(rblbr.bnohk, global::gp.he(9342));
                }
                if (channel.jusar != null)
                {
                    throw channel.jusar;
                }
                return channel;
            }
            catch (Exception e)
            {
                hjlul(e);
                throw;
            }
        }

        /// <summary>
        /// Only channel type 0 is allowed through this entry point.
        /// </summary>
        public ovlxn rcyvx(kmpdg channelType, int windowSize)
        {
            if (channelType != 0)
            {
                throw new mijkt(rblbr.bnohk, global::gp.he(9286));
            }
            return OpenChannel(channelType, windowSize);
        }

        /// <summary>
        /// Opens a bduev channel with a 131072 window.
        /// </summary>
        public ovlxn gwgbx()
        {
            return OpenChannel(kmpdg.bduev, 131072);
        }

        /// <summary>
        /// Passes the end point as an address string and a port.
        /// </summary>
        public ovlxn dmcce(IPEndPoint endPoint)
        {
            return OpenChannel(kmpdg.qvcfj, 131072, endPoint.Address.ToString(), endPoint.Port);
        }

        public ovlxn hixcv(string host, int port)
        {
            return xkmnu(host, port, 131072);
        }

        internal ovlxn xkmnu(string host, int port, int windowSize)
        {
            return OpenChannel(kmpdg.qvcfj, windowSize, host, port);
        }

        /// <summary>
        /// Sends an nafhw packet with no payload, forced so it goes out even during a key exchange.
        /// </summary>
        public void hsklk()
        {
            var request = new nafhw((byte[])null);
            ceguj(request, true);
        }

        bool TryGetRequestResult(out object[] result, srbaf request)
        {
            result = null;
            if (!request.hquxy)
            {
                return false;
            }
            result = request.ciwtr;
            return true;
        }

        /// <summary>
        /// Pending requests are matched to replies by order, so enqueuing and sending happen under
        /// the queue's lock. The caller then waits until HandlePacket completes the request, and
        /// throws when ciwtr is null.
        /// </summary>
        object[] SendGlobalRequest(qyzbk request, fevnr kind)
        {
            var pending = new srbaf(request, kind);
            lock (pendingGlobalRequests.SyncRoot)
            {
                pendingGlobalRequests.Enqueue(pending);
                pcvnq(request);
            }
            object[] result = roqkj<object[], srbaf>(TryGetRequestResult, pending);
            if (result == null)
            {
                throw new mijkt(rblbr.bnohk, global::gp.he(9342));
            }
            return result;
        }

        /// <summary>
        /// Asks the server to forward a remote port, and returns the listener that HandlePacket
        /// registered on the reply, with its address and port filled in. Ports range from 0 to
        /// 65535, and a port already listened on is refused. Port 0 normally lets the server choose
        /// and report the port in its reply; with knownServerQuirk the client tries up to 16
        /// candidates from 50000 upward instead.
        /// </summary>
        public jzvjy ylyqe(string address, int port)
        {
            if (address == null)
            {
                throw new ArgumentNullException(global::gp.he(9658));
            }
            if (port < 0 || port > 65535)
            {
                throw khwxb.sirmd(global::gp.he(31892), port, global::gp.he(31889));
            }
            try
            {
                if (port != 0)
                {
                    lock (listeners)
                    {
                        if (listeners.ContainsKey(port))
                        {
                            throw new mijkt(rblbr.bnohk, global::gp.he(9650));
                        }
                    }
                }
                // Seeded from Environment.TickCount modulo 3000. Each attempt uses portCounter +
                // 50000 and then advances the counter by 7 modulo 9997, so 1234 gives port 51234
                // and then 51241. Registered ports are skipped without counting as attempts, up to
                // 1024 times.
                if (portCounter == 0)
                {
                    portCounter = Environment.TickCount % 3000;
                }
                if (port == 0 && knownServerQuirk)
                {
                    int collisions = 0;
                    for (int attempt = 0; attempt < 16; attempt++)
                    {
                        if (collisions >= 1024)
                        {
                            break;
                        }
                        int candidate = portCounter + 50000;
                        portCounter = (portCounter + 7) % 9997;
                        lock (listeners)
                        {
                            if (listeners.ContainsKey(candidate))
                            {
                                attempt--;
                                collisions++;
                                continue;
                            }
                        }
                        var request = new qyzbk(global::gp.he(5627), true, new object[] { address, candidate });
                        if (SendGlobalRequest(request, fevnr.utkrn) != null)
                        {
                            port = candidate;
                            break;
                        }
                    }
                    if (port == 0)
                    {
                        throw new mijkt(rblbr.bnohk, global::gp.he(9707));
                    }
                }
                else
                {
                    var request = new qyzbk(global::gp.he(5627), true, new object[] { address, port });
                    fevnr kind;
                    if (port == 0)
                    {
                        kind = fevnr.airpw;
                    }
                    else
                    {
                        kind = fevnr.utkrn;
                    }
                    object[] result = SendGlobalRequest(request, kind);
                    if (result == null)
                    {
                        throw new mijkt(rblbr.bnohk, global::gp.he(9707));
                    }
                    if (port == 0)
                    {
                        port = (int)(uint)result[0];
                    }
                }
                // The listener must exist by now, because HandlePacket adds it before it releases
                // the request.
                lock (listeners)
                {
                    jzvjy listener;
                    listeners.TryGetValue(port, out listener);
                    if (listener == null)
                    {
                        throw new mijkt(rblbr.bnohk, global::gp.he(9707));
                    }
                    listener.mlrol = address;
                    listener.epphj = port;
                    return listener;
                }
            }
            catch (Exception e)
            {
                hjlul(e);
                throw;
            }
        }

        /// <summary>
        /// The listener must be the very instance registered for its port, compared by reference.
        /// </summary>
        void CheckListener(jzvjy listener)
        {
            lock (listeners)
            {
                listeners.TryGetValue(listener.epphj, out var registered);
                if ((object)listener != (object)registered)
                {
                    throw new mijkt(rblbr.bnohk, global::gp.he(9668));
                }
            }
        }

        /// <summary>
        /// Stops a listener. It removes the listener and rejects each open request still queued on
        /// it with code 0 and an empty message. It then sends the cancel request for its address
        /// and port, and throws if that returns null.
        /// </summary>
        public void jcfvp(jzvjy listener)
        {
            if (listener == null)
            {
                throw new ArgumentNullException(global::gp.he(9520));
            }
            try
            {
                CheckListener(listener);
                listeners.Remove(listener.epphj);
                iaiwm pending;
                while ((pending = listener.lnjdp()) != null)
                {
                    var rejection = new plkzc(pending.wzhse, 0u, "");
                    pcvnq(rejection);
                }
                var request = new qyzbk(global::gp.he(5577), true, new object[] { listener.mlrol, listener.epphj });
                if (SendGlobalRequest(request, fevnr.hixlc) == null)
                {
                    throw new mijkt(rblbr.bnohk, global::gp.he(9487));
                }
            }
            catch (Exception e)
            {
                hjlul(e);
                throw;
            }
        }

        /// <summary>
        /// Rejects an incoming open with code 1 and a fixed message, forced so the reply goes out
        /// even during a key exchange.
        /// </summary>
        internal void tfvca(iaiwm request)
        {
            var rejection = new plkzc(request.wzhse, 1u, global::gp.he(9583));
            ceguj(rejection, true);
        }

        /// <summary>
        /// Accepts an incoming open: it creates a gwydl channel, builds the confirmation from the
        /// request through ppaeb and sends it.
        /// </summary>
        internal ovlxn haszy(iaiwm request, int windowSize)
        {
            ovlxn channel = CreateChannel(kmpdg.gwydl, windowSize);
            jfefl confirmation = channel.ppaeb(request);
            pcvnq(confirmation);
            return channel;
        }

        static bool TryDequeueConnection(out iaiwm request, jzvjy listener)
        {
            request = listener.lnjdp();
            return request != null;
        }

        /// <summary>
        /// Returns the first usable key after index previous. Keys for which settings.gcyps finds
        /// no algorithm, and RSA keys below settings.ynact, are skipped; each skip adds an error
        /// that chains earlier ones as inner exceptions. If no usable key remains, the chained
        /// error is thrown when any key was skipped, and an empty choice is returned otherwise.
        /// Example: keys [A unusable, B usable] from -1 give index 1 with HasMore false, and the
        /// error for A is discarded.
        /// </summary>
        KeyChoice SelectKey(vtjyj<yxfeb> keys, int previous = -1)
        {
            Exception error = null;
            while (true)
            {
                int index;
                if (keys.wxjwy || previous + 1 >= keys.kigir)
                {
                    index = -1;
                }
                else
                {
                    index = previous + 1;
                }
                if (index == -1)
                {
                    if (error != null)
                    {
                        throw error;
                    }
                    return new KeyChoice(-1, null, false);
                }
                yxfeb key = keys[index];
                if (this.settings.gcyps(key, null) == null)
                {
                    error = new InvalidOperationException(global::gp.he(9592), error);
                    previous = index;
                    continue;
                }
                if (key.fkwdh == Rebex.Net.SshHostKeyAlgorithm.RSA)
                {
                    int keySize = key.hsmgq;
                    int minimumKeySize = this.settings.ynact;
                    if (keySize < minimumKeySize)
                    {
                        error = new InvalidOperationException(roihn.dtqqj(global::gp.he(12049), global::gp.he(55980), keySize, minimumKeySize), error);
                        previous = index;
                        continue;
                    }
                }
                bool hasMore = keys.kigir > index + 1;
                return new KeyChoice(index, key, hasMore);
            }
        }

        /// <summary>
        /// Waits up to timeout for a queued incoming connection and accepts it with a 131072
        /// window. With flag qekpg a timeout returns null, while a closed session still throws.
        /// </summary>
        public ovlxn snslw(jzvjy listener, int timeout)
        {
            if (listener == null)
            {
                throw new ArgumentNullException(global::gp.he(9520));
            }
            try
            {
                CheckListener(listener);
                iaiwm request = gjdwr<iaiwm, jzvjy>(TryDequeueConnection, timeout, xgnut.qekpg, listener, null, null);
                if (request == null)
                {
                    return null;
                }
                return haszy(request, 131072);
            }
            catch (Exception e)
            {
                hjlul(e);
                throw;
            }
        }

        /// <summary>
        /// -1 waits without limit.
        /// </summary>
        public ovlxn gzohm(jzvjy listener)
        {
            return snslw(listener, -1);
        }

        /// <summary>
        /// One factory per session, created on first request under syncRoot.
        /// </summary>
        public emphy sqrzn()
        {
            lock (syncRoot)
            {
                if (connectionFactory == null)
                {
                    connectionFactory = new SessionConnectionFactory(this);
                }
                return connectionFactory;
            }
        }

        /// <summary>
        /// Each cqlxw call returns a new eubvy over the owning session. ToString returns the same
        /// category name the session uses for logging.
        /// </summary>
        private class SessionConnectionFactory : emphy
        {
            readonly ojbsc session;
            public SessionConnectionFactory(ojbsc owner)
            {
                session = owner;
            }
            public lhgvg cqlxw() => new eubvy(session);
            public override string ToString() => global::gp.he(13117);
        }

        /// <summary>
        /// Result of SelectKey. Index is -1 and Key null when no key is available. HasMore only
        /// says that the list has entries after Index, and those may still prove unusable.
        /// </summary>
        private struct KeyChoice
        {
            [xueel]
            public int Index;
            [xueel]
            public yxfeb Key;
            [xueel]
            public bool HasKey;
            [xueel]
            public bool HasMore;

            public KeyChoice(int index, yxfeb key, bool hasMore)
            {
                Index = index;
                Key = key;
                HasKey = key != null;
                HasMore = hasMore;
            }
        }
    }
}
