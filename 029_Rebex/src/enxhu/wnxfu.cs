/*
 * Wraps a socket-like object (atiwl) and can layer a TLS session (qjwvd) over a separate transport
 * channel (mfyrn). Before a session exists, send and receive go straight to the transport through
 * szcdz, using glnui as the timeout. Once StartNegotiation creates a session, every send, receive,
 * poll and shutdown goes to the session instead. Connect calls record serverName for the
 * handshake, and one spoif timeout object is shared by reference with each session. The transport
 * must be supplied through pluxk before plain I/O, negotiation or Close. Sync members block on the
 * Task-based core, and the APM members wrap the async methods.
 */
namespace enxhu
{
    /// <summary>
    /// Of the vsmyx members, only the connect calls work, through GetConnectable; the listen and
    /// accept members throw NotSupportedException.
    /// </summary>
    internal class wnxfu : vsmyx, atiwl, leiwh, System.IDisposable, pdgqz, chhnz, System.IAsyncDisposable, mfyrn, hklxi, zqras, qbxkh
    {
        /// <summary>
        /// The wrapped socket, which handles endpoints, polling, plain shutdown and connecting. The
        /// constructor does not check it for null.
        /// </summary>
        private atiwl inner;
        /// <summary>
        /// Non-null from StartNegotiation until bjstr or Close clears it, and its presence switches
        /// every I/O path from transport to session. Readers copy it into a local first, so a clear
        /// between the null check and the use cannot yield null.
        /// </summary>
        private qjwvd tlsSession;
        /// <summary>
        /// Makes Close and DisposeAsync run their teardown at most once between them.
        /// </summary>
        private bool isClosed;
        /// <summary>
        /// StartNegotiation replaces this with its fqimm() result, and the yldbs setter refuses to
        /// replace it once ncszq is set.
        /// </summary>
        private ftjhl tlsParameters;
        private ewyek logWriter;
        /// <summary>
        /// Set by every connect call or by pdxsf, and handed to each new session as its server
        /// name.
        /// </summary>
        private string serverName;
        /// <summary>
        /// Assigned only by pluxk. It carries plain-text I/O, underlies the session channel, and is
        /// disposed by Close when there is no session.
        /// </summary>
        private mfyrn transport;
        private rliuh owner;
        /// <summary>
        /// Built from the inner socket in the constructor. Its udmut holds the live session after
        /// negotiation, and bjstr resets it to null.
        /// </summary>
        private gsgeu socketState;
        /// <summary>
        /// Identifier written with log entries. The constructor sets it from the inner socket's
        /// hash code, or from this object's own hash code when inner is null.
        /// </summary>
        private int logId;
        /// <summary>
        /// Created with -1. The same instance is assigned to each session's dlrbb, so timeout
        /// changes made later still reach a live session.
        /// </summary>
        private readonly spoif timeouts = new spoif(-1);
        internal int hbxcu
        {
            get
            {
                return logId;
            }
            private set
            {
                logId = value;
            }
        }
        /// <summary>
        /// Reaches the system Socket through sraxz.zswqb(inner).fxxta, passing default(Socket) to
        /// dchje as the fallback value.
        /// </summary>
        public System.Net.Sockets.Socket xhbey
        {
            get
            {
                return sraxz.zswqb(inner).fxxta.dchje(default(System.Net.Sockets.Socket));
            }
        }
        /// <summary>
        /// Only the asynchronous connect members use this. The synchronous tdvrg and ftkcn call
        /// inner directly, so they work even when inner does not implement vsmyx.
        /// </summary>
        private vsmyx GetConnectable()
        {
            vsmyx result = inner as vsmyx;
            if (result == null)
            {
                throw new System.NotSupportedException(global::ex.fm(803));
            }
            return result;
        }
        /// <summary>
        /// The setter stores the value through ozbqw and then pushes the derived tewwe value to
        /// inner when inner exists. The getter's value is also the timeout for plain transport I/O.
        /// </summary>
        public int glnui
        {
            get
            {
                return timeouts.iegkd;
            }
            set
            {
                timeouts.ozbqw(value);
                if (inner != null)
                {
                    inner.glnui = timeouts.tewwe;
                }
            }
        }
        /// <summary>
        /// When the system socket is available (akzol), the setter writes Socket.ReceiveTimeout
        /// directly. Otherwise it falls back to setting inner.glnui.
        /// </summary>
        public int opayi
        {
            get
            {
                return timeouts.iegkd;
            }
            set
            {
                timeouts.oorpo(value);
                if (sraxz.zswqb(inner).fxxta.akzol)
                {
                    sraxz.zswqb(inner).fxxta.rmboy().ReceiveTimeout = timeouts.tewwe;
                }
                else
                {
                    inner.glnui = timeouts.tewwe;
                }
            }
        }
        /// <summary>
        /// Mirrors opayi for sending: it stores the value through ekjoy and applies qcapf as
        /// Socket.SendTimeout when the socket is available.
        /// </summary>
        public int dsdyn
        {
            get
            {
                return timeouts.sykyz;
            }
            set
            {
                timeouts.ekjoy(value);
                if (sraxz.zswqb(inner).fxxta.akzol)
                {
                    sraxz.zswqb(inner).fxxta.rmboy().SendTimeout = timeouts.qcapf;
                }
                else
                {
                    inner.glnui = timeouts.qcapf;
                }
            }
        }
        public System.Net.EndPoint vpzpw
        {
            get
            {
                return inner.vpzpw;
            }
        }
        public System.Net.EndPoint yuyen
        {
            get
            {
                return inner.yuyen;
            }
        }
        /// <summary>
        /// Builds a new mhpum around inner on every read, so no instance is cached.
        /// </summary>
        public mhpum onvop
        {
            get
            {
                return new mhpum(inner);
            }
        }
        /// <summary>
        /// With a session, blocks until the session's hapcr task finishes and returns its result.
        /// Without one, asks the inner socket.
        /// </summary>
        public bool qsxmu
        {
            get
            {
                qjwvd current = tlsSession;
                if (current != null)
                {
                    ghsyl.gpkuh(current.hapcr);
                    return current.hapcr.Result;
                }
                return inner.qsxmu;
            }
        }
        /// <summary>
        /// Synchronous view of socketState.poncg(): blocks on the task and returns its integer
        /// result.
        /// </summary>
        public int vdzkn
        {
            get
            {
                System.Threading.Tasks.Task<int> task = socketState.poncg();
                ghsyl.gpkuh(task);
                return task.Result;
            }
        }
        /// <summary>
        /// Checks from the cheapest signal to the session-specific ones. For example, inner reports
        /// qxceg but the session holds 5 undelivered bytes (oajrj = 5), so the result is hyodo.
        /// Only with no session, hcjhn clear and nothing buffered does qxceg come back.
        /// </summary>
        public ecegl yppsz()
        {
            ecegl state = yhcwg.hbref(inner);
            if (state == ecegl.hyodo)
            {
                return ecegl.hyodo;
            }
            qjwvd current = tlsSession;
            if (current != null)
            {
                if (current.hcjhn)
                {
                    return ecegl.hyodo;
                }
                if (current.oajrj > 0)
                {
                    return ecegl.hyodo;
                }
            }
            return ecegl.qxceg;
        }
        /// <summary>
        /// Without a session this is a plain poll on inner. With a session, raw socket readiness is
        /// not enough, because bytes may be buffered already or may turn out to be protocol records
        /// with no application data.
        /// </summary>
        public bool qazrb(int timeout, pdwzh mode)
        {
            qjwvd current = tlsSession;
            if (current == null)
            {
                return inner.qazrb(timeout, mode);
            }
            // A pass returns true when data is buffered or gspnd is eztdy, and false when the
            // inner poll times out. Otherwise it processes input with vpqsc and returns true only
            // if hcjhn is then set with nothing buffered, or else loops again.
            while (true)
            {
                if (current.oajrj > 0)
                {
                    return true;
                }
                // Once hcjhn is set, inner is not polled and vpqsc runs straight away.
                if (!current.hcjhn)
                {
                    if (current.gspnd == ldwvy.eztdy)
                    {
                        return true;
                    }
                    if (!inner.qazrb(timeout, mode))
                    {
                        return false;
                    }
                }
                // Blocks while the session processes available input. Each new pass starts by
                // checking again for buffered bytes that this call may have produced.
                ghsyl.gpkuh(current.vpqsc());
                if (current.hcjhn && current.oajrj == 0)
                {
                    return true;
                }
            }
        }
        /// <summary>
        /// The single-argument poll is qazrb with the auywi mode.
        /// </summary>
        bool leiwh.znqvh(int timeout)
        {
            return qazrb(timeout, pdwzh.auywi);
        }
        /// <summary>
        /// Marked obsolete with error set to true, so calling code cannot compile against it. At
        /// run time it gives agijr, or null when there is no session.
        /// </summary>
        [System.Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public string bwuss
        {
            get
            {
                return tlsSession?.agijr;
            }
        }
        /// <summary>
        /// Null when no session exists. Otherwise kfovq() is evaluated on every read.
        /// </summary>
        public ulhgt nttcl
        {
            get
            {
                return tlsSession?.kfovq();
            }
        }
        /// <summary>
        /// Falls back to pholk.mtbkn when no session exists.
        /// </summary>
        public pholk amkud
        {
            get
            {
                return tlsSession?.gvwfs ?? pholk.mtbkn;
            }
        }
        /// <summary>
        /// Returns the session's yklmq array reference, or null when no session exists.
        /// </summary>
        public byte[] tyxyi()
        {
            return tlsSession?.yklmq;
        }
        public string flgru
        {
            get
            {
                return tlsSession?.sgcpz;
            }
        }
        public hihmc ehzwn
        {
            get
            {
                return tlsSession?.tllxz;
            }
        }
        public hihmc zceas
        {
            get
            {
                return tlsSession?.vkwpk;
            }
        }
        /// <summary>
        /// True from the moment StartNegotiation stores the session, even before the handshake
        /// finishes, until bjstr or Close clears it.
        /// </summary>
        public bool syoeg
        {
            get
            {
                if (tlsSession != null)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Read from the parameters, not the session. StartNegotiation also uses it when it wraps
        /// the transport.
        /// </summary>
        public Rebex.Net.TlsConnectionEnd fwdba
        {
            get
            {
                return tlsParameters.xivit;
            }
        }
        /// <summary>
        /// Always reports ahhoz.lzenx.
        /// </summary>
        public ahhoz bvbqc
        {
            get
            {
                return ahhoz.lzenx;
            }
        }
        /// <summary>
        /// The setter throws once the current parameters have ncszq set. A null value becomes a
        /// fresh ftjhl, and an incoming object with ncszq set is stored as its ddlpd() result
        /// rather than as itself.
        /// </summary>
        public ftjhl yldbs
        {
            get
            {
                return tlsParameters;
            }
            set
            {
                if (tlsParameters.ncszq)
                {
                    throw new System.InvalidOperationException(global::ex.fm(858));
                }
                if (value == null)
                {
                    value = new ftjhl();
                }
                if (value.ncszq)
                {
                    tlsParameters = value.ddlpd();
                }
                else
                {
                    tlsParameters = value;
                }
            }
        }
        /// <summary>
        /// Formats one debug event into a log line. Most branches produce "group:type" plus an
        /// optional direction suffix. The event with value 1 and the StateChange group get special
        /// handling, and Alert events write nothing.
        /// </summary>
        private void WriteDebugEvent(Rebex.Net.TlsDebugEventType eventType, hipaa direction, vncol severity)
        {
            if ((int)eventType == 1)
            {
                // Logged at level 30 under the inner socket's hash code, and the method returns
                // without building the group/type text.
                logWriter.oidhf((rzsmv)30, typeof(rliuh), inner.GetHashCode(), global::ex.fm(62541), global::ex.fm(165));
                return;
            }
            if (eventType == Rebex.Net.TlsDebugEventType.Alert)
            {
                return;
            }
            // The upper bits give the group. For example, 69632 shifted right by 16 is 1.
            Rebex.Net.TlsDebugEventGroup eventGroup = (Rebex.Net.TlsDebugEventGroup)((int)eventType >> 16);
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            if (eventGroup == 0)
            {
                // Group 0 adds a prefix and then continues to the usual group:type formatting
                // below.
                stringBuilder.Append(global::ex.fm(183));
            }
            else if (eventGroup == Rebex.Net.TlsDebugEventGroup.StateChange)
            {
                // In this group only this one type value is written. It logs amkud at level 30,
                // then the session's fjanx bytes at level 10 through whypw.
                if ((int)eventType == 200706)
                {
                    logWriter.oidhf((rzsmv)30, typeof(rliuh), inner.GetHashCode(), global::ex.fm(62541), raiqp.ogtvj(global::ex.fm(189), amkud));
                    byte[] sessionId = tlsSession.fjanx;
                    logWriter.whypw((rzsmv)10, typeof(rliuh), inner.GetHashCode(), global::ex.fm(62541), global::ex.fm(227), sessionId, 0, sessionId.Length);
                }
                return;
            }
            stringBuilder.Append(GetEventGroupName(eventGroup));
            stringBuilder.Append(':');
            stringBuilder.Append(GetEventTypeName(eventType));
            // Only nifuh and myeov add a direction suffix; any other direction leaves the text as
            // "group:type".
            if (direction == hipaa.nifuh)
            {
                stringBuilder.Append(global::ex.fm(238));
            }
            else if (direction == hipaa.myeov)
            {
                stringBuilder.Append(global::ex.fm(251));
            }
            // Severity mhkzi maps to level 30 and everything else to 20. Unlike the earlier
            // branches, this line tags the entry with hbxcu.
            logWriter.oidhf((severity == vncol.mhkzi) ? ((rzsmv)30) : ((rzsmv)20), typeof(rliuh), hbxcu, global::ex.fm(62541), stringBuilder.ToString());
        }
        /// <summary>
        /// Any group not listed produces a fixed prefix followed by the enum's text.
        /// </summary>
        private static string GetEventGroupName(Rebex.Net.TlsDebugEventGroup eventGroup) => eventGroup switch
        {
            Rebex.Net.TlsDebugEventGroup.Info => global::ex.fm(42152), 
            Rebex.Net.TlsDebugEventGroup.HandshakeMessage => global::ex.fm(8), 
            Rebex.Net.TlsDebugEventGroup.Alert => global::ex.fm(27), 
            Rebex.Net.TlsDebugEventGroup.StateChange => global::ex.fm(33), 
            Rebex.Net.TlsDebugEventGroup.CipherSpec => global::ex.fm(45), 
            _ => global::ex.fm(54) + eventGroup, 
        };
        /// <summary>
        /// Splits on a numeric threshold. Above it, named enum cases are compared. At or below it,
        /// a switch runs over raw values, and Finished is checked last. Unmatched types get a
        /// prefix plus the enum text.
        /// </summary>
        private static string GetEventTypeName(Rebex.Net.TlsDebugEventType eventType)
        {
            int value = (int)eventType;
            if (value > 69652)
            {
                if (value > 131073)
                {
                    switch (eventType)
                    {
                        case Rebex.Net.TlsDebugEventType.Negotiating:
                            return global::ex.fm(459);
                        case Rebex.Net.TlsDebugEventType.Secured:
                            return global::ex.fm(471);
                        case Rebex.Net.TlsDebugEventType.Closed:
                            return global::ex.fm(479);
                        case Rebex.Net.TlsDebugEventType.ChangeCipherSpec:
                            return global::ex.fm(484);
                    }
                }
                else if (eventType == Rebex.Net.TlsDebugEventType.UnknownHandshakeMessage)
                {
                    return global::ex.fm(435);
                }
                else if (eventType == Rebex.Net.TlsDebugEventType.Alert)
                {
                    return global::ex.fm(27);
                }
                // Reached for types above the threshold that none of the named checks match.
                return global::ex.fm(503) + eventType;
            }
            switch (value)
            {
                case 1:
                    return global::ex.fm(60);
                case 2:
                    return global::ex.fm(82);
                case 4:
                    return global::ex.fm(103);
                case 69632:
                    return global::ex.fm(123);
                case 69633:
                    return global::ex.fm(65472);
                case 69634:
                    return global::ex.fm(64570);
                case 69643:
                    return global::ex.fm(64789);
                case 69644:
                    return global::ex.fm(673);
                case 69645:
                    return global::ex.fm(652);
                case 69646:
                    return global::ex.fm(390);
                case 69647:
                    return global::ex.fm(64801);
                case 69648:
                    return global::ex.fm(406);
            }
            if (eventType == Rebex.Net.TlsDebugEventType.Finished)
            {
                return global::ex.fm(424);
            }
            return global::ex.fm(503) + eventType;
        }
        /// <summary>
        /// Formats nothing unless a writer is set and its leeoy level is 30 or lower.
        /// </summary>
        internal void ctreo(Rebex.Net.TlsDebugEventType eventType, hipaa direction, vncol severity)
        {
            ewyek writer = logWriter;
            if (writer != null && (int)logWriter.leeoy <= 30)
            {
                WriteDebugEvent(eventType, direction, severity);
            }
        }
        /// <summary>
        /// Same writer and level check as ctreo. Only the event type, direction and severity are
        /// passed to WriteDebugEvent.
        /// </summary>
        internal void oxuoo(Rebex.Net.TlsDebugEventType eventType, hipaa direction, vncol severity, uydgf message)
        {
            ewyek writer = logWriter;
            if (writer != null)
            {
                if ((int)logWriter.leeoy <= 30)
                {
                    WriteDebugEvent(eventType, direction, severity);
                }
            }
        }
        /// <summary>
        /// Same writer and level check as ctreo. Only the event type, direction and severity are
        /// passed on.
        /// </summary>
        internal void grhbg(Rebex.Net.TlsDebugEventType eventType, hipaa direction, vncol severity, byte[] data, int offset, int count)
        {
            ewyek writer = logWriter;
            if (writer != null)
            {
                if ((int)logWriter.leeoy <= 30)
                {
                    WriteDebugEvent(eventType, direction, severity);
                }
            }
        }
        /// <summary>
        /// Wraps a newly created lkeaa.
        /// </summary>
        public wnxfu()
            : this(new lkeaa())
        {
        }
        /// <summary>
        /// Hidden from editors, and delegates to the parameterless constructor.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public wnxfu(System.Net.Sockets.AddressFamily addressFamily)
            : this()
        {
        }
        /// <summary>
        /// The base constructor runs first, so the socket is wrapped before these checks. A socket
        /// that is not a blocking TCP stream then causes an ArgumentException.
        /// </summary>
        public wnxfu(System.Net.Sockets.Socket socket)
            : this(new lkeaa(socket))
        {
            if (socket.SocketType != System.Net.Sockets.SocketType.Stream)
            {
                throw new System.ArgumentException(global::ex.fm(49672), global::ex.fm(47082));
            }
            if (!socket.Blocking)
            {
                throw new System.ArgumentException(global::ex.fm(49709), global::ex.fm(47082));
            }
            if (socket.ProtocolType != System.Net.Sockets.ProtocolType.Tcp)
            {
                throw new System.ArgumentException(global::ex.fm(49749), global::ex.fm(47082));
            }
        }
        /// <summary>
        /// Creates default parameters. No transport is set here, so pluxk must be called before
        /// I/O.
        /// </summary>
        public wnxfu(atiwl socket)
        {
            inner = socket;
            socketState = gsgeu.zsdbu(socket);
            tlsParameters = new ftjhl();
            hbxcu = ((inner == null) ? GetHashCode() : inner.GetHashCode());
        }
        /// <summary>
        /// Send overloads from here through ojusb all lead to iltbi, with a missing offset meaning
        /// 0 and a missing count meaning the buffer length.
        /// </summary>
        public int fdgdy(byte[] buffer)
        {
            return iltbi(buffer, 0, buffer.Length, System.Net.Sockets.SocketFlags.None);
        }
        public int dzlin(byte[] buffer, System.Net.Sockets.SocketFlags flags)
        {
            return iltbi(buffer, 0, buffer.Length, flags);
        }
        public int ixsnz(byte[] buffer, int count, System.Net.Sockets.SocketFlags flags)
        {
            return iltbi(buffer, 0, count, flags);
        }
        public int rsikh(byte[] buffer, int offset, int count)
        {
            return iltbi(buffer, offset, count, System.Net.Sockets.SocketFlags.None);
        }
        public int ojusb(System.ArraySegment<byte> buffer)
        {
            return iltbi(buffer.Array, buffer.Offset, buffer.Count, System.Net.Sockets.SocketFlags.None);
        }
        /// <summary>
        /// Receive overloads from here through cqfpj all lead to jntjm, with the same defaults as
        /// the send overloads.
        /// </summary>
        public int zodvv(byte[] buffer)
        {
            return jntjm(buffer, 0, buffer.Length, System.Net.Sockets.SocketFlags.None);
        }
        public int cgzec(byte[] buffer, System.Net.Sockets.SocketFlags flags)
        {
            return jntjm(buffer, 0, buffer.Length, flags);
        }
        public int noyck(byte[] buffer, int count, System.Net.Sockets.SocketFlags flags)
        {
            return jntjm(buffer, 0, count, flags);
        }
        public int dnkgi(byte[] buffer, int offset, int count)
        {
            return jntjm(buffer, offset, count, System.Net.Sockets.SocketFlags.None);
        }
        public int cqfpj(System.ArraySegment<byte> buffer)
        {
            return jntjm(buffer.Array, buffer.Offset, buffer.Count, System.Net.Sockets.SocketFlags.None);
        }
        /// <summary>
        /// Blocks until the handshake finishes, and only then publishes the session to socketState.
        /// A second call throws from StartNegotiation while a session exists.
        /// </summary>
        public void xaudl()
        {
            try
            {
                ghsyl.gpkuh(StartNegotiation());
                socketState.udmut = tlsSession;
            }
            catch (System.TimeoutException ex)
            {
                throw WrapTimeout(ex);
            }
        }
        /// <summary>
        /// Negotiates first, then casts gvwfs.aqnce() to wyyph&lt;wwhbr&gt;. A result of any other
        /// type throws InvalidCastException.
        /// </summary>
        public wyyph<wwhbr> yotpa()
        {
            xaudl();
            return (wyyph<wwhbr>)tlsSession.gvwfs.aqnce();
        }
        /// <summary>
        /// Requires a live session, then runs naivu on it again, the same call StartNegotiation
        /// uses to begin the session. Timeouts are rethrown through WrapTimeout.
        /// </summary>
        public void ycmam()
        {
            qjwvd current = tlsSession;
            if (current == null)
            {
                throw new System.InvalidOperationException(global::ex.fm(506));
            }
            try
            {
                ghsyl.gpkuh(current.naivu());
            }
            catch (System.TimeoutException ex)
            {
                throw WrapTimeout(ex);
            }
        }
        /// <summary>
        /// Detaches the session before waiting on usupw, so later I/O already goes to the plain
        /// transport. socketState is cleared only if usupw succeeds.
        /// </summary>
        public void bjstr()
        {
            qjwvd current = tlsSession;
            tlsSession = null;
            if (current == null)
            {
                throw new System.InvalidOperationException(global::ex.fm(506));
            }
            ghsyl.gpkuh(current.usupw());
            socketState.udmut = null;
        }
        /// <summary>
        /// The setter also updates a live session, and StartNegotiation hands the current writer to
        /// any session created later.
        /// </summary>
        public ewyek nwchp
        {
            get
            {
                return logWriter;
            }
            set
            {
                logWriter = value;
                qjwvd current = tlsSession;
                if (current != null)
                {
                    current.etpwt = value;
                }
            }
        }
        /// <summary>
        /// Returns the one static factory shared by all instances.
        /// </summary>
        public nmgkj eajmx
        {
            get
            {
                return Factory;
            }
        }
        /// <summary>
        /// serverName is derived from the endpoint by yhcwg.kqcux before connecting, so it changes
        /// even if the connect fails.
        /// </summary>
        public void tdvrg(System.Net.EndPoint remoteEndPoint)
        {
            serverName = yhcwg.kqcux(remoteEndPoint);
            inner.tdvrg(remoteEndPoint);
        }
        public void ftkcn(string host, int port)
        {
            serverName = host;
            inner.ftkcn(host, port);
        }
        /// <summary>
        /// Records serverName, then fails with NotSupportedException if inner cannot connect
        /// asynchronously.
        /// </summary>
        public System.IAsyncResult ofsnt(System.Net.EndPoint remoteEndPoint, System.AsyncCallback callback, object state)
        {
            serverName = yhcwg.kqcux(remoteEndPoint);
            return GetConnectable().ofsnt(remoteEndPoint, callback, state);
        }
        public System.IAsyncResult qtrdc(string host, int port, System.AsyncCallback callback, object state)
        {
            serverName = host;
            return GetConnectable().qtrdc(host, port, callback, state);
        }
        public void ipbiy(System.IAsyncResult asyncResult)
        {
            GetConnectable().ipbiy(asyncResult);
        }
        /// <summary>
        /// Listening and accepting are not offered by this wrapper.
        /// </summary>
        System.Net.EndPoint vsmyx.rkbco(atiwl controlSocket)
        {
            throw new System.NotSupportedException(global::ex.fm(56167));
        }
        System.IAsyncResult vsmyx.bgktx(atiwl controlSocket, System.AsyncCallback callback, object state)
        {
            throw new System.NotSupportedException(global::ex.fm(56167));
        }
        System.Net.EndPoint vsmyx.byvgy(System.IAsyncResult asyncResult)
        {
            throw new System.NotSupportedException(global::ex.fm(56167));
        }
        atiwl vsmyx.jcxvh()
        {
            throw new System.NotSupportedException(global::ex.fm(56167));
        }
        System.IAsyncResult vsmyx.jcsep(System.AsyncCallback callback, object state)
        {
            throw new System.NotSupportedException(global::ex.fm(56167));
        }
        atiwl vsmyx.wjtjv(System.IAsyncResult asyncResult)
        {
            throw new System.NotSupportedException(global::ex.fm(56167));
        }
        /// <summary>
        /// Blocks until the whole buffer is sent and then reports count, so a partial count never
        /// comes back.
        /// </summary>
        public int iltbi(byte[] buffer, int offset, int count, System.Net.Sockets.SocketFlags flags)
        {
            try
            {
                ghsyl.gpkuh(SendCoreAsync(buffer, offset, count, flags));
                return count;
            }
            catch (System.TimeoutException ex)
            {
                throw WrapTimeout(ex);
            }
        }
        /// <summary>
        /// An APM wrapper around lmkee, finished by cbvnr.
        /// </summary>
        public System.IAsyncResult nnooy(byte[] buffer, int offset, int count, System.Net.Sockets.SocketFlags flags, System.AsyncCallback callback, object state)
        {
            return udief.fcnvz(callback, state, lmkee(new System.ArraySegment<byte>(buffer, offset, count)));
        }
        /// <summary>
        /// Rethrows a TimeoutException from the operation as the exception built by WrapTimeout.
        /// </summary>
        public int cbvnr(System.IAsyncResult asyncResult)
        {
            try
            {
                return udief.ldqbz<int>(asyncResult);
            }
            catch (System.TimeoutException ex)
            {
                throw WrapTimeout(ex);
            }
        }
        /// <summary>
        /// May return fewer bytes than count, because the session or transport decides how much one
        /// receive yields.
        /// </summary>
        public int jntjm(byte[] buffer, int offset, int count, System.Net.Sockets.SocketFlags flags)
        {
            try
            {
                System.Threading.Tasks.Task<int> task = ReceiveCoreAsync(buffer, offset, count, flags);
                ghsyl.gpkuh(task);
                return task.Result;
            }
            catch (System.TimeoutException ex)
            {
                throw WrapTimeout(ex);
            }
        }
        /// <summary>
        /// Unlike jntjm, this requires a session and never falls back to the transport. The peek
        /// flag is passed to the session's hcvne.
        /// </summary>
        internal int htxyl(byte[] buffer, int offset, int count, bool peek)
        {
            try
            {
                qjwvd current = tlsSession;
                if (current == null)
                {
                    throw new System.InvalidOperationException(global::ex.fm(285));
                }
                System.Threading.Tasks.Task<int> task = current.hcvne(buffer, offset, count, peek);
                ghsyl.gpkuh(task);
                return task.Result;
            }
            catch (System.TimeoutException ex)
            {
                throw WrapTimeout(ex);
            }
        }
        /// <summary>
        /// An APM wrapper around jkflb, finished by msigw.
        /// </summary>
        public System.IAsyncResult pozha(byte[] buffer, int offset, int count, System.Net.Sockets.SocketFlags flags, System.AsyncCallback callback, object state)
        {
            return udief.fcnvz(callback, state, jkflb(new System.ArraySegment<byte>(buffer, offset, count)));
        }
        public int msigw(System.IAsyncResult asyncResult)
        {
            try
            {
                return udief.ldqbz<int>(asyncResult);
            }
            catch (System.TimeoutException ex)
            {
                throw WrapTimeout(ex);
            }
        }
        /// <summary>
        /// An APM wrapper around asynchronous negotiation (wqslf), finished by khitv.
        /// </summary>
        public System.IAsyncResult lfigb(System.AsyncCallback callback, object state)
        {
            return udief.fcnvz(callback, state, wqslf());
        }
        public void khitv(System.IAsyncResult asyncResult)
        {
            try
            {
                udief.pbmbz(asyncResult);
            }
            catch (System.TimeoutException ex)
            {
                throw WrapTimeout(ex);
            }
        }
        /// <summary>
        /// Only two string keys are recognised, each returning ecvrt from a different session
        /// member. Any other key, a non-string key or no session yields null.
        /// </summary>
        public object yldqh(object key)
        {
            qjwvd current = tlsSession;
            if (current == null)
            {
                return null;
            }
            string name = key as string;
            if (name == global::ex.fm(345))
            {
                return current.wvqti.ecvrt;
            }
            if (name == global::ex.fm(361))
            {
                return current.gwect.ecvrt;
            }
            return null;
        }
        /// <summary>
        /// Logs at level 0 and then shuts down. Without a session, inner is shut down through
        /// atnvn.zjgsm. With one, the session's gbvhm runs, and Task.Wait wraps any failure in an
        /// AggregateException.
        /// </summary>
        public void pjktb(System.Net.Sockets.SocketShutdown how)
        {
            qjwvd current = tlsSession;
            nwchp?.oidhf((rzsmv)0, typeof(rliuh), hbxcu, global::ex.fm(62541), global::ex.fm(376));
            if (current == null)
            {
                atnvn.zjgsm(delegate
                {
                    inner.pjktb(how);
                });
            }
            else
            {
                atnvn.kgrmv<System.Net.Sockets.SocketShutdown>(current.gbvhm, how).Wait();
            }
        }
        /// <summary>
        /// Detaches the session before closing it, so a failing csnyc still leaves this object
        /// closed. With a session, only csnyc runs; without one, the transport is disposed
        /// directly.
        /// </summary>
        public void Close()
        {
            if (!isClosed)
            {
                isClosed = true;
                qjwvd current = tlsSession;
                tlsSession = null;
                if (current != null)
                {
                    ghsyl.gpkuh(current.csnyc());
                }
                else
                {
                    ((System.IDisposable)transport).Dispose();
                }
            }
        }
        /// <summary>
        /// The connect calls overwrite this, so a value set before connecting is replaced. Set it
        /// after connecting for it to reach StartNegotiation.
        /// </summary>
        public string pdxsf
        {
            get
            {
                return serverName;
            }
            set
            {
                serverName = value;
            }
        }
        public void Dispose()
        {
            Close();
        }
        /// <summary>
        /// Async twin of Close, with the same run-once flag and the same session-or-transport
        /// choice.
        /// </summary>
        public async System.Threading.Tasks.ValueTask DisposeAsync()
        {
            if (isClosed)
            {
                return;
            }
            isClosed = true;
            qjwvd current = tlsSession;
            tlsSession = null;
            if (current != null)
            {
                await current.csnyc().ConfigureAwait(false);
            }
            else
            {
                await ((System.IAsyncDisposable)transport).DisposeAsync().ConfigureAwait(false);
            }
        }
        internal mfyrn jfjwx
        {
            get
            {
                return transport;
            }
        }
        internal rliuh fiiba
        {
            get
            {
                return owner;
            }
            set
            {
                owner = value;
            }
        }
        /// <summary>
        /// Must run before negotiation or plain I/O, because StartNegotiation and the core send and
        /// receive read transport.
        /// </summary>
        public void pluxk(mfyrn channel)
        {
            transport = channel;
        }
        /// <summary>
        /// Publishes the session to socketState only after the handshake task finishes without
        /// throwing.
        /// </summary>
        public async System.Threading.Tasks.Task wqslf()
        {
            try
            {
                await StartNegotiation().ConfigureAwait(false);
            }
            catch (System.TimeoutException ex)
            {
                throw WrapTimeout(ex);
            }
            socketState.udmut = tlsSession;
        }
        public async System.Threading.Tasks.Task<wyyph<wwhbr>> dmobj()
        {
            await wqslf().ConfigureAwait(false);
            return (wyyph<wwhbr>)tlsSession.gvwfs.aqnce();
        }
        /// <summary>
        /// Async receive without flags; a TimeoutException is turned into the exception built by
        /// WrapTimeout.
        /// </summary>
        public async System.Threading.Tasks.Task<int> jkflb(System.ArraySegment<byte> buffer)
        {
            try
            {
                return await ReceiveCoreAsync(buffer.Array, buffer.Offset, buffer.Count, System.Net.Sockets.SocketFlags.None).ConfigureAwait(false);
            }
            catch (System.TimeoutException ex)
            {
                throw WrapTimeout(ex);
            }
        }
        /// <summary>
        /// Reports buffer.Count once the whole segment has been sent.
        /// </summary>
        public async System.Threading.Tasks.Task<int> lmkee(System.ArraySegment<byte> buffer)
        {
            try
            {
                await SendSegmentAsync(buffer, System.Net.Sockets.SocketFlags.None).ConfigureAwait(false);
            }
            catch (System.TimeoutException ex)
            {
                throw WrapTimeout(ex);
            }
            return buffer.Count;
        }
        /// <summary>
        /// Async counterpart of pjktb. Without a session it shuts down only the send side of inner;
        /// with one it awaits the session's xwszh.
        /// </summary>
        public async System.Threading.Tasks.Task irdgo()
        {
            qjwvd current = tlsSession;
            nwchp?.oidhf((rzsmv)0, typeof(rliuh), hbxcu, global::ex.fm(62541), global::ex.fm(376));
            if (current == null)
            {
                atnvn.zjgsm(ShutdownSend);
            }
            else
            {
                await atnvn.sbndc(current.xwszh).ConfigureAwait(false);
            }
        }
        /// <summary>
        /// Allows one session at a time. It copies the parameters with fqimm, runs gsvxv on the
        /// copy, and stores the session before its naivu task runs, so I/O is routed to the session
        /// even while the handshake is still pending.
        /// </summary>
        private System.Threading.Tasks.Task StartNegotiation()
        {
            qjwvd current = tlsSession;
            if (current != null)
            {
                throw new System.InvalidOperationException(global::ex.fm(1690));
            }
            tlsParameters = tlsParameters.fqimm();
            tlsParameters.gsvxv();
            mfyrn channel = transport;
            // When jrtgf is set, the session gets a channel from hemhx.qizcb wrapped around the
            // transport, built with kjjde.gibqn and the connection end mapped through esqwp.ujnlm.
            if (tlsParameters.jrtgf)
            {
                channel = hemhx.qizcb(transport, tlsParameters.kjjde.gibqn, esqwp.ujnlm(fwdba));
            }
            tlsSession = current = new qjwvd(this, channel, tlsParameters, serverName)
            {
                dlrbb = timeouts
            };
            current.etpwt = logWriter;
            return current.naivu();
        }
        private System.Threading.Tasks.Task<int> ReceiveCoreAsync(byte[] buffer, int offset, int count, System.Net.Sockets.SocketFlags flags)
        {
            return ReceiveSegmentAsync(new System.ArraySegment<byte>(buffer, offset, count), flags);
        }
        /// <summary>
        /// Session reads ignore flags. Plain reads cast the transport to qbxkh and use glnui as the
        /// timeout.
        /// </summary>
        private System.Threading.Tasks.Task<int> ReceiveSegmentAsync(System.ArraySegment<byte> buffer, System.Net.Sockets.SocketFlags flags)
        {
            qjwvd current = tlsSession;
            if (current != null)
            {
                return current.hcvne(buffer.Array, buffer.Offset, buffer.Count, false);
            }
            return szcdz.xoukc((qbxkh)transport, buffer, glnui);
        }
        private System.Threading.Tasks.Task SendCoreAsync(byte[] buffer, int offset, int count, System.Net.Sockets.SocketFlags flags)
        {
            return SendSegmentAsync(new System.ArraySegment<byte>(buffer, offset, count), flags);
        }
        /// <summary>
        /// Session writes go through aeyyu. Plain writes cast the transport to hklxi and pass glnui
        /// as the timeout.
        /// </summary>
        private System.Threading.Tasks.Task SendSegmentAsync(System.ArraySegment<byte> buffer, System.Net.Sockets.SocketFlags flags)
        {
            qjwvd current = tlsSession;
            if (current != null)
            {
                return current.aeyyu(buffer.Array, buffer.Offset, buffer.Count);
            }
            return szcdz.nkkyw((hklxi)transport, (oukre<byte>)buffer, glnui);
        }
        /// <summary>
        /// Uses the same message either way and keeps the original exception as the inner
        /// exception. With a session, the result is an xcnfi tagged fcawt.dvozg instead of a
        /// TimeoutException.
        /// </summary>
        private System.Exception WrapTimeout(System.TimeoutException exception)
        {
            if (tlsSession == null)
            {
                return new System.TimeoutException(global::ex.fm(51739), exception);
            }
            return new xcnfi(global::ex.fm(51739), fcawt.dvozg, exception);
        }
        /// <summary>
        /// Static, so all instances return the same factory from eajmx.
        /// </summary>
        private static SocketFactory Factory = new SocketFactory();
        private void ShutdownSend()
        {
            inner.pjktb(System.Net.Sockets.SocketShutdown.Send);
        }
        /// <summary>
        /// Each wekcj call returns a new wrapper built with the parameterless constructor.
        /// </summary>
        private class SocketFactory : nmgkj
        {
            public atiwl wekcj()
            {
                return new wnxfu();
            }
        }
    }
}
