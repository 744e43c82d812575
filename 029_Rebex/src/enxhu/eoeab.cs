/*
 * Wraps an inner socket and, once negotiation starts, routes sends, receives and readiness checks
 * through a TLS core object instead of the raw socket. Until xaudl creates the core, every send,
 * receive, poll and state query falls through to the inner socket. After that, sends go to hirln,
 * receives to evyci, and polls consult the core's count and flags. The timeout holder and log
 * writer are attached to the core when it is created. Connect methods record the server name, and
 * xaudl reads it, so a connect must come before negotiation for that name to reach the core.
 */
namespace enxhu {
    /// <summary>
    /// Most members branch on whether tlsCore is null, which is the case before xaudl and after
    /// bjstr or Close, to choose between TLS and plain behaviour.
    /// </summary>
    internal class eoeab : atiwl, vsmyx, leiwh, System.IDisposable, pdgqz, chhnz, System.IAsyncDisposable {
        private const string AsyncNotSupportedMessage = "Async methods are not supported by the TlsSocket class. Please use TlsClientSocket class instead.";

        private atiwl innerSocket;

        /// <summary>
        /// Null until xaudl runs and reset to null by bjstr and Close; members copy it to a local
        /// before testing it, so a single read decides each branch.
        /// </summary>
        private ghsaa tlsCore;

        /// <summary>
        /// Set by Close so that repeated Close or Dispose calls return early.
        /// </summary>
        private bool isClosed;

        /// <summary>
        /// Not null after construction: the constructor creates a default instance, and hcbma turns
        /// a null argument into a fresh one.
        /// </summary>
        private ftjhl parameters;

        private ewyek logWriter;

        private jtdzg asyncOptions;

        /// <summary>
        /// Taken from the shared static counter with Interlocked.Increment; it serves as the hash
        /// code and appears in the display name.
        /// </summary>
        private readonly int instanceId;

        private readonly string instanceName;

        /// <summary>
        /// Server name handed to the core in xaudl; filled by the connect methods or through pdxsf.
        /// </summary>
        private string serverName;

        private rliuh socketWrapper;

        /// <summary>
        /// Set through nlpzd; Close disposes it only on the path where no core was active.
        /// </summary>
        private mfyrn attachedResource;

        /// <summary>
        /// Built from the inner socket in the constructor; xaudl points it at the core and bjstr
        /// detaches it, so vdzkn answers differently with and without a session.
        /// </summary>
        private gsgeu dataProbe;

        /// <summary>
        /// Created with -1 as its constructor argument, and the same field is handed to the core in
        /// xaudl.
        /// </summary>
        private readonly spoif timeouts = new spoif(-1);

        private static int instanceCounter;

        private int internalId;

        public System.Net.Sockets.Socket xhbey {
            get {
                sraxz.aixmn info = sraxz.zswqb(innerSocket);
                zrvfk<System.Net.Sockets.Socket> socket = info.fxxta;
                return socket.dchje((System.Net.Sockets.Socket)null);
            }
        }

        /// <summary>
        /// The callback-based connect methods need the inner socket to implement vsmyx; any other
        /// atiwl gets NotSupportedException.
        /// </summary>
        private vsmyx GetAsyncSocket() {
            vsmyx socket = innerSocket as vsmyx;
            if (socket == null) {
                throw new System.NotSupportedException(global::ex.fm(803));
            }
            return socket;
        }

        public int glnui {
            get {
                return timeouts.iegkd;
            }
            // Stores the value in the holder, then gives the inner socket, when one exists, the
            // holder's tewwe value rather than the raw argument.
            set {
                timeouts.ozbqw(value);
                atiwl socket = innerSocket;
                if (socket != null) {
                    socket.glnui = timeouts.tewwe;
                }
            }
        }

        int chhnz.opayi {
            get {
                return timeouts.iegkd;
            }
            set {
                timeouts.oorpo(value);
                sraxz.aixmn info = sraxz.zswqb(innerSocket);
                zrvfk<System.Net.Sockets.Socket> socket = info.fxxta;
                // When a system socket can be reached, its ReceiveTimeout is set directly;
                // otherwise the value goes through the inner socket's glnui property.
                if (socket.akzol) {
                    socket.rmboy().ReceiveTimeout = timeouts.tewwe;
                    return;
                }
                innerSocket.glnui = timeouts.tewwe;
            }
        }

        int chhnz.dsdyn {
            get {
                return timeouts.sykyz;
            }
            set {
                timeouts.ekjoy(value);
                sraxz.aixmn info = sraxz.zswqb(innerSocket);
                zrvfk<System.Net.Sockets.Socket> socket = info.fxxta;
                // Same split as the receive timeout above, using the send-side values of the
                // holder.
                if (socket.akzol) {
                    socket.rmboy().SendTimeout = timeouts.qcapf;
                    return;
                }
                innerSocket.glnui = timeouts.qcapf;
            }
        }

        public System.Net.EndPoint vpzpw {
            get {
                return innerSocket.vpzpw;
            }
        }

        public System.Net.EndPoint yuyen {
            get {
                return innerSocket.yuyen;
            }
        }

        public mhpum onvop {
            get {
                return new mhpum(innerSocket);
            }
        }

        /// <summary>
        /// Once a core exists, its cudiu flag is returned instead of the inner socket's value.
        /// </summary>
        public bool qsxmu {
            get {
                ghsaa core = tlsCore;
                if (core != null) {
                    return core.cudiu;
                }
                return innerSocket.qsxmu;
            }
        }

        /// <summary>
        /// Blocks on the probe's task through ghsyl.gpkuh before reading Result, so this property
        /// is synchronous.
        /// </summary>
        public int vdzkn {
            get {
                System.Threading.Tasks.Task<int> task = dataProbe.poncg();
                ghsyl.gpkuh(task);
                return task.Result;
            }
        }

        /// <summary>
        /// A hyodo state from the inner socket is returned at once. Otherwise, with a core, either
        /// aweum or an mktzx count above zero gives hyodo (mktzx = 3 gives hyodo). Every other
        /// case, including having no core, gives qxceg.
        /// </summary>
        public ecegl yppsz() {
            ecegl state = yhcwg.hbref(innerSocket);
            if (state == ecegl.hyodo) {
                return ecegl.hyodo;
            }
            ghsaa core = tlsCore;
            if (core == null) {
                return ecegl.qxceg;
            }
            if (core.aweum) {
                return ecegl.hyodo;
            }
            if (core.mktzx > 0) {
                return ecegl.hyodo;
            }
            return ecegl.qxceg;
        }

        /// <summary>
        /// Without a core this is a plain poll of the inner socket. With one, each pass checks the
        /// core first and calls zgqdr before checking again.
        /// </summary>
        public bool qazrb(int microSeconds, pdwzh mode) {
            ghsaa core = tlsCore;
            if (core == null) {
                return innerSocket.qazrb(microSeconds, mode);
            }
            while (true) {
                // A positive mktzx count answers true without touching the network.
                if (core.mktzx > 0) {
                    return true;
                }
                // While aweum is set, the inner poll is skipped and zgqdr runs straight away.
                if (!core.aweum) {
                    if (core.kemxd == ldwvy.eztdy) {
                        return true;
                    }
                    // Each pass gives the inner socket the full microSeconds, so a call that loops
                    // several times can wait longer than that in total; a false poll ends the loop
                    // with false.
                    if (!innerSocket.qazrb(microSeconds, mode)) {
                        return false;
                    }
                }
                core.zgqdr();
            }
        }

        bool leiwh.znqvh(int microSeconds) {
            return qazrb(microSeconds, pdwzh.auywi);
        }

        /// <summary>
        /// Obsolete with error set to true, so callers cannot compile against it; the getter still
        /// returns the core's kmdgt, or null without a core.
        /// </summary>
        [System.Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public string bwuss {
            get {
                ghsaa core = tlsCore;
                if (core != null) {
                    return core.kmdgt;
                }
                return null;
            }
        }

        public ulhgt nttcl {
            get {
                ghsaa core = tlsCore;
                if (core != null) {
                    return core.pauuf();
                }
                return null;
            }
        }

        /// <summary>
        /// Returns pholk.mtbkn while no core exists, and otherwise the core's ghfjr.
        /// </summary>
        public pholk amkud {
            get {
                ghsaa core = tlsCore;
                if (core != null) {
                    return core.ghfjr;
                }
                return pholk.mtbkn;
            }
        }

        public byte[] tyxyi() {
            ghsaa core = tlsCore;
            if (core != null) {
                return core.wtzyq;
            }
            return null;
        }

        string chhnz.flgru {
            get {
                ghsaa core = tlsCore;
                if (core != null) {
                    return core.qqmyn;
                }
                return null;
            }
        }

        public hihmc ehzwn {
            get {
                ghsaa core = tlsCore;
                if (core != null) {
                    return core.ubpfd;
                }
                return null;
            }
        }

        public hihmc zceas {
            get {
                ghsaa core = tlsCore;
                if (core != null) {
                    return core.hlloi;
                }
                return null;
            }
        }

        /// <summary>
        /// True exactly while a core exists, which is between xaudl and bjstr or Close.
        /// </summary>
        public bool syoeg {
            get {
                if (tlsCore == null) {
                    return false;
                }
                return true;
            }
        }

        public Rebex.Net.TlsConnectionEnd fwdba {
            get {
                return parameters.xivit;
            }
        }

        public ahhoz bvbqc {
            get {
                return ahhoz.lzenx;
            }
        }

        /// <summary>
        /// ToString and GetHashCode both come from the per-instance sequence number, not from the
        /// connection state.
        /// </summary>
        public override string ToString() {
            return instanceName;
        }

        public override int GetHashCode() {
            return instanceId;
        }

        public ftjhl yldbs {
            get {
                return fhqjo();
            }
            set {
                hcbma(value);
            }
        }

        internal virtual ftjhl fhqjo() {
            return parameters;
        }

        /// <summary>
        /// Rejects any change once the current parameters report ncszq. Null becomes a new default
        /// instance. A value with ncszq set is replaced by its ddlpd result; any other value is
        /// stored by reference.
        /// </summary>
        internal virtual void hcbma(ftjhl value) {
            if (parameters.ncszq) {
                throw new System.InvalidOperationException(global::ex.fm(858));
            }
            if (value == null) {
                value = new ftjhl();
            }
            if (value.ncszq) {
                parameters = value.ddlpd();
                return;
            }
            parameters = value;
        }

        /// <summary>
        /// Builds a "group:event" message with an optional direction suffix and logs it at Info
        /// when level is mhkzi, otherwise at Debug.
        /// </summary>
        private void WriteDebugEvent(Rebex.Net.TlsDebugEventType eventType, hipaa direction, vncol level) {
            // Event code 1 writes a fixed Info message and returns before any formatting.
            if ((int)eventType == 1) {
                logWriter.oidhf(rzsmv.Info, typeof(rliuh), innerSocket.GetHashCode(), global::ex.fm(62541), global::ex.fm(165));
                return;
            }
            // Alert events return here without writing anything.
            if (eventType == Rebex.Net.TlsDebugEventType.Alert) {
                return;
            }
            // The group is the event code's upper 16 bits; for example, 69632 >> 16 is 1.
            Rebex.Net.TlsDebugEventGroup group = (Rebex.Net.TlsDebugEventGroup)((int)eventType >> 16);
            System.Text.StringBuilder message = new System.Text.StringBuilder();
            // Group 0 gets an extra prefix, and then still goes on to the group name below.
            if ((int)group == 0) {
                message.Append(global::ex.fm(183));
            }
            else if (group == Rebex.Net.TlsDebugEventGroup.StateChange) {
                // In the StateChange group only code 200706 writes anything: the amkud value at
                // Info and the core's dajgc bytes at Verbose. Every other state change returns
                // without logging.
                if ((int)eventType == 200706) {
                    logWriter.oidhf(rzsmv.Info, typeof(rliuh), innerSocket.GetHashCode(), global::ex.fm(62541), raiqp.ogtvj(global::ex.fm(189), (object)amkud));
                    byte[] data = tlsCore.dajgc;
                    logWriter.whypw(rzsmv.Verbose, typeof(rliuh), innerSocket.GetHashCode(), global::ex.fm(62541), global::ex.fm(227), data, 0, data.Length);
                }
                return;
            }
            message.Append(GetGroupName(group));
            message.Append(':');
            message.Append(GetEventTypeName(eventType));
            if (direction == hipaa.nifuh) {
                message.Append(global::ex.fm(238));
            }
            else if (direction == hipaa.myeov) {
                message.Append(global::ex.fm(251));
            }
            logWriter.oidhf(level == vncol.mhkzi ? rzsmv.Info : rzsmv.Debug, typeof(rliuh), innerSocket.GetHashCode(), global::ex.fm(62541), message.ToString());
        }

        /// <summary>
        /// Unknown groups fall back to a prefix followed by the enum's ToString text.
        /// </summary>
        private static string GetGroupName(Rebex.Net.TlsDebugEventGroup group) {
            string name;
            switch (group) {
                case Rebex.Net.TlsDebugEventGroup.Info:
                    name = global::ex.fm(42152);
                    break;
                case Rebex.Net.TlsDebugEventGroup.HandshakeMessage:
                    name = global::ex.fm(8);
                    break;
                case Rebex.Net.TlsDebugEventGroup.Alert:
                    name = global::ex.fm(27);
                    break;
                case Rebex.Net.TlsDebugEventGroup.StateChange:
                    name = global::ex.fm(33);
                    break;
                case Rebex.Net.TlsDebugEventGroup.CipherSpec:
                    name = global::ex.fm(45);
                    break;
                default:
                    name = global::ex.fm(54) + group.ToString();
                    break;
            }
            return name;
        }

        /// <summary>
        /// Named enum members are matched first. The numeric switch then covers codes without a
        /// case above, and any remaining code gets a prefix plus ToString.
        /// </summary>
        private static string GetEventTypeName(Rebex.Net.TlsDebugEventType eventType) {
            switch (eventType) {
                case Rebex.Net.TlsDebugEventType.Finished:
                    return global::ex.fm(424);
                case Rebex.Net.TlsDebugEventType.UnknownHandshakeMessage:
                    return global::ex.fm(435);
                case Rebex.Net.TlsDebugEventType.Alert:
                    return global::ex.fm(27);
                case Rebex.Net.TlsDebugEventType.Negotiating:
                    return global::ex.fm(459);
                case Rebex.Net.TlsDebugEventType.Secured:
                    return global::ex.fm(471);
                case Rebex.Net.TlsDebugEventType.Closed:
                    return global::ex.fm(479);
                case Rebex.Net.TlsDebugEventType.ChangeCipherSpec:
                    return global::ex.fm(484);
            }
            switch ((int)eventType) {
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
            return global::ex.fm(503) + eventType.ToString();
        }

        internal int kyxjx {
            get {
                return internalId;
            }
            private set {
                internalId = value;
            }
        }

        /// <summary>
        /// Each of these entry points logs only when a writer is set and its threshold leeoy is at
        /// or below Info.
        /// </summary>
        internal void hyhbg(Rebex.Net.TlsDebugEventType eventType, hipaa direction, vncol level) {
            if (logWriter != null && logWriter.leeoy <= rzsmv.Info) {
                WriteDebugEvent(eventType, direction, level);
            }
        }

        internal void oxjxa(Rebex.Net.TlsDebugEventType eventType, hipaa direction, vncol level, uydgf details) {
            if (logWriter != null && logWriter.leeoy <= rzsmv.Info) {
                WriteDebugEvent(eventType, direction, level);
            }
        }

        internal void nuxso(Rebex.Net.TlsDebugEventType eventType, hipaa direction, vncol level, byte[] data, int offset, int count) {
            if (logWriter != null && logWriter.leeoy <= rzsmv.Info) {
                WriteDebugEvent(eventType, direction, level);
            }
        }

        /// <summary>
        /// Wraps a newly created lkeaa.
        /// </summary>
        public eoeab() : this((atiwl)new lkeaa()) {
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public eoeab(System.Net.Sockets.AddressFamily addressFamily) : this() {
        }

        /// <summary>
        /// Accepts only blocking TCP stream sockets, throwing ArgumentException otherwise. The
        /// checks run after the chained constructor, so the wrapper is already built when one
        /// fails.
        /// </summary>
        public eoeab(System.Net.Sockets.Socket socket) : this((atiwl)new lkeaa(socket)) {
            if (socket.SocketType != System.Net.Sockets.SocketType.Stream) {
                throw new System.ArgumentException(global::ex.fm(49672), global::ex.fm(47082));
            }
            if (!socket.Blocking) {
                throw new System.ArgumentException(global::ex.fm(49709), global::ex.fm(47082));
            }
            if (socket.ProtocolType != System.Net.Sockets.ProtocolType.Tcp) {
                throw new System.ArgumentException(global::ex.fm(49749), global::ex.fm(47082));
            }
        }

        public eoeab(atiwl socket) {
            innerSocket = socket;
            parameters = new ftjhl();
            // When there is no inner socket, GetHashCode returns instanceId, which is still 0 here
            // because it is assigned three lines later.
            kyxjx = innerSocket == null ? GetHashCode() : innerSocket.GetHashCode();
            attachedResource = null;
            dataProbe = gsgeu.zsdbu(innerSocket);
            instanceId = System.Threading.Interlocked.Increment(ref instanceCounter);
            // The display name is formatted from the runtime type name and instanceId, so
            // subclasses show their own type.
            instanceName = raiqp.photx(global::ex.fm(1719), (object)GetType().Name, (object)instanceId);
        }

        /// <summary>
        /// The send overloads all funnel into iltbi: offset defaults to 0, size to the buffer
        /// length, and flags to None.
        /// </summary>
        public int fdgdy(byte[] buffer) {
            return iltbi(buffer, 0, buffer.Length, System.Net.Sockets.SocketFlags.None);
        }

        public int dzlin(byte[] buffer, System.Net.Sockets.SocketFlags socketFlags) {
            return iltbi(buffer, 0, buffer.Length, socketFlags);
        }

        public int ixsnz(byte[] buffer, int size, System.Net.Sockets.SocketFlags socketFlags) {
            return iltbi(buffer, 0, size, socketFlags);
        }

        public int rsikh(byte[] buffer, int offset, int size) {
            return iltbi(buffer, offset, size, System.Net.Sockets.SocketFlags.None);
        }

        public int ojusb(System.ArraySegment<byte> buffer) {
            return iltbi(buffer.Array, buffer.Offset, buffer.Count, System.Net.Sockets.SocketFlags.None);
        }

        /// <summary>
        /// The receive overloads likewise funnel into jntjm with the same defaults.
        /// </summary>
        public int zodvv(byte[] buffer) {
            return jntjm(buffer, 0, buffer.Length, System.Net.Sockets.SocketFlags.None);
        }

        public int cgzec(byte[] buffer, System.Net.Sockets.SocketFlags socketFlags) {
            return jntjm(buffer, 0, buffer.Length, socketFlags);
        }

        public int noyck(byte[] buffer, int size, System.Net.Sockets.SocketFlags socketFlags) {
            return jntjm(buffer, 0, size, socketFlags);
        }

        public int dnkgi(byte[] buffer, int offset, int size) {
            return jntjm(buffer, offset, size, System.Net.Sockets.SocketFlags.None);
        }

        public int cqfpj(System.ArraySegment<byte> buffer) {
            return jntjm(buffer.Array, buffer.Offset, buffer.Count, System.Net.Sockets.SocketFlags.None);
        }

        /// <summary>
        /// Only one core may exist at a time; a second call before bjstr or Close throws. gsvxv
        /// runs on the parameters first. Timeouts and the log writer are attached before uqtwc
        /// starts the core, and the probe is switched only after uqtwc returns. If uqtwc throws,
        /// tlsCore stays set, so a retry hits the check above.
        /// </summary>
        public void xaudl() {
            if (tlsCore != null) {
                throw new System.InvalidOperationException(global::ex.fm(1690));
            }
            parameters.gsvxv();
            ghsaa core;
            tlsCore = core = new ghsaa(this, innerSocket, parameters, serverName);
            core.dzbna = timeouts;
            core.ngxhu = logWriter;
            core.uqtwc();
            dataProbe.udmut = core;
        }

        /// <summary>
        /// Negotiates synchronously, then casts the core's ghfjr.aqnce() result to
        /// wyyph&lt;wwhbr&gt;.
        /// </summary>
        public wyyph<wwhbr> yotpa() {
            xaudl();
            return (wyyph<wwhbr>)tlsCore.ghfjr.aqnce();
        }

        /// <summary>
        /// Runs uqtwc again on the existing core and throws when there is none.
        /// </summary>
        public void ycmam() {
            ghsaa core = tlsCore;
            if (core == null) {
                throw new System.InvalidOperationException(global::ex.fm(506));
            }
            core.uqtwc();
        }

        /// <summary>
        /// The field is cleared before the null check, so a call without a core throws and leaves
        /// the state as it was. Afterwards uznuu runs on the old core, the probe is detached, and
        /// I/O goes straight to the inner socket again.
        /// </summary>
        public void bjstr() {
            ghsaa core = tlsCore;
            tlsCore = null;
            if (core == null) {
                throw new System.InvalidOperationException(global::ex.fm(506));
            }
            core.uznuu();
            dataProbe.udmut = null;
        }

        public ewyek nwchp {
            get {
                return logWriter;
            }
            // Also hands the writer to a live core, so a change takes effect during a session.
            set {
                logWriter = value;
                ghsaa core = tlsCore;
                if (core != null) {
                    core.ngxhu = value;
                }
            }
        }

        /// <summary>
        /// A single static factory shared by all instances; its wekcj returns a new default eoeab.
        /// </summary>
        private static eoeab.SocketFactory factoryInstance = new eoeab.SocketFactory();

        public nmgkj eajmx {
            get {
                return factoryInstance;
            }
        }

        /// <summary>
        /// Derives the server name from the endpoint through yhcwg.kqcux, then connects through the
        /// virtual hook rwrlc.
        /// </summary>
        public void tdvrg(System.Net.EndPoint remoteEndPoint) {
            serverName = yhcwg.kqcux(remoteEndPoint);
            rwrlc(remoteEndPoint);
        }

        internal virtual void rwrlc(System.Net.EndPoint remoteEndPoint) {
            innerSocket.tdvrg(remoteEndPoint);
        }

        /// <summary>
        /// The host string becomes the server name unchanged.
        /// </summary>
        public void ftkcn(string host, int port) {
            serverName = host;
            ymhgo(host, port);
        }

        internal virtual void ymhgo(string host, int port) {
            innerSocket.ftkcn(host, port);
        }

        /// <summary>
        /// The begin-connect variants record the server name in the same way before delegating to
        /// GetAsyncSocket.
        /// </summary>
        public System.IAsyncResult ofsnt(System.Net.EndPoint remoteEndPoint, System.AsyncCallback callback, object state) {
            serverName = yhcwg.kqcux(remoteEndPoint);
            return oyshi(remoteEndPoint, callback, state);
        }

        internal virtual System.IAsyncResult oyshi(System.Net.EndPoint remoteEndPoint, System.AsyncCallback callback, object state) {
            return GetAsyncSocket().ofsnt(remoteEndPoint, callback, state);
        }

        public System.IAsyncResult qtrdc(string host, int port, System.AsyncCallback callback, object state) {
            serverName = host;
            return bscfo(host, port, callback, state);
        }

        internal virtual System.IAsyncResult bscfo(string host, int port, System.AsyncCallback callback, object state) {
            return GetAsyncSocket().qtrdc(host, port, callback, state);
        }

        public void ipbiy(System.IAsyncResult asyncResult) {
            tnyim(asyncResult);
        }

        internal virtual void tnyim(System.IAsyncResult asyncResult) {
            GetAsyncSocket().ipbiy(asyncResult);
        }

        /// <summary>
        /// With a core, hirln receives the range and the given size is returned; socketFlags is not
        /// passed to the core. Without a core, the inner socket's own count is returned.
        /// </summary>
        public int iltbi(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags) {
            ghsaa core = tlsCore;
            if (core == null) {
                return innerSocket.iltbi(buffer, offset, size, socketFlags);
            }
            core.hirln(buffer, offset, size);
            return size;
        }

        /// <summary>
        /// Wraps the blocking iltbi call through khnca.rewjg; cbvnr collects its result.
        /// </summary>
        public System.IAsyncResult nnooy(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags, System.AsyncCallback callback, object state) {
            return khnca.rewjg<int>(() => iltbi(buffer, offset, size, socketFlags), callback, state);
        }

        public int cbvnr(System.IAsyncResult asyncResult) {
            return khnca.pssih<int>(asyncResult);
        }

        /// <summary>
        /// With a core, reads go through evyci with its flag argument set to false.
        /// </summary>
        public int jntjm(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags) {
            ghsaa core = tlsCore;
            if (core == null) {
                return innerSocket.jntjm(buffer, offset, size, socketFlags);
            }
            return core.evyci(buffer, offset, size, false);
        }

        /// <summary>
        /// Uses the same read path, but the caller chooses evyci's flag, and an active core is
        /// required.
        /// </summary>
        internal int nfemy(byte[] buffer, int offset, int size, bool flag) {
            ghsaa core = tlsCore;
            if (core == null) {
                throw new System.InvalidOperationException(global::ex.fm(285));
            }
            return core.evyci(buffer, offset, size, flag);
        }

        public System.IAsyncResult pozha(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags, System.AsyncCallback callback, object state) {
            return khnca.rewjg<int>(() => jntjm(buffer, offset, size, socketFlags), callback, state);
        }

        public int msigw(System.IAsyncResult asyncResult) {
            return khnca.pssih<int>(asyncResult);
        }

        /// <summary>
        /// Wraps NegotiateAsync's task through udief. Unlike wqslf, it does not consult
        /// asyncOptions.
        /// </summary>
        public System.IAsyncResult lfigb(System.AsyncCallback callback, object state) {
            System.Threading.Tasks.Task task = NegotiateAsync();
            return udief.fcnvz(callback, state, task);
        }

        public void khitv(System.IAsyncResult asyncResult) {
            udief.pbmbz(asyncResult);
        }

        /// <summary>
        /// Returns null when there is no core, when the key is not a string, or when the key is not
        /// one of the two recognised names. Those two names map to the ecvrt values of ocvha and
        /// yasxi.
        /// </summary>
        public object yldqh(object key) {
            ghsaa core = tlsCore;
            if (core == null) {
                return null;
            }
            string name = key as string;
            if (name == global::ex.fm(345)) {
                return core.ocvha.ecvrt;
            }
            if (name == global::ex.fm(361)) {
                return core.yasxi.ecvrt;
            }
            return null;
        }

        public void pjktb(System.Net.Sockets.SocketShutdown how) {
            innerSocket.pjktb(how);
        }

        /// <summary>
        /// Runs at most once. An active core is closed and takes the attached resource's place, so
        /// that resource is disposed only when no TLS session was open; the inner socket is then
        /// disposed as well.
        /// </summary>
        public void Close() {
            if (isClosed) {
                return;
            }
            // Set before any teardown, so an exception later in Close still leaves later calls as
            // no-ops.
            isClosed = true;
            ghsaa core = tlsCore;
            tlsCore = null;
            if (core != null) {
                core.zrepi();
                attachedResource = null;
            } else {
                (innerSocket as System.IDisposable)?.Dispose();
            }
            if (attachedResource != null) {
                ((System.IDisposable)attachedResource).Dispose();
            }
        }

        public string pdxsf {
            get {
                return serverName;
            }
            set {
                serverName = value;
            }
        }

        public void Dispose() {
            Close();
        }

        /// <summary>
        /// Always throws NotSupportedException; only the synchronous Dispose releases resources.
        /// </summary>
        public System.Threading.Tasks.ValueTask DisposeAsync() {
            throw CreateAsyncNotSupportedException();
        }

        internal rliuh ktivn {
            get {
                return socketWrapper;
            }
            set {
                socketWrapper = value;
            }
        }

        /// <summary>
        /// Rejects null. A second call replaces the earlier resource without disposing it.
        /// </summary>
        public void nlpzd(mfyrn resource) {
            if (resource == null) {
                throw new System.ArgumentNullException(global::ex.fm(1726));
            }
            attachedResource = resource;
        }

        public void sropa(jtdzg options) {
            asyncOptions = options;
        }

        /// <summary>
        /// Task negotiation is allowed only after sropa has supplied options whose yqapx is false.
        /// </summary>
        public System.Threading.Tasks.Task wqslf() {
            if (asyncOptions == null || asyncOptions.yqapx) {
                throw CreateAsyncNotSupportedException();
            }
            return NegotiateAsync();
        }

        /// <summary>
        /// Awaits negotiation, then returns the same cast result as yotpa.
        /// </summary>
        public async System.Threading.Tasks.Task<wyyph<wwhbr>> dmobj() {
            await wqslf().ConfigureAwait(false);
            return (wyyph<wwhbr>)tlsCore.ghfjr.aqnce();
        }

        /// <summary>
        /// The Task-based receive, send and irdgo methods always throw NotSupportedException.
        /// </summary>
        public System.Threading.Tasks.Task<int> jkflb(System.ArraySegment<byte> buffer) {
            throw CreateAsyncNotSupportedException();
        }

        public System.Threading.Tasks.Task<int> lmkee(System.ArraySegment<byte> buffer) {
            throw CreateAsyncNotSupportedException();
        }

        public System.Threading.Tasks.Task irdgo() {
            throw CreateAsyncNotSupportedException();
        }

        private System.Exception CreateAsyncNotSupportedException() {
            return new System.NotSupportedException(global::ex.fm(1744));
        }

        /// <summary>
        /// Runs the blocking xaudl through khnca.rvsox; the negotiation itself is unchanged.
        /// </summary>
        private System.Threading.Tasks.Task NegotiateAsync() {
            return khnca.rvsox(new System.Action(xaudl));
        }

        /// <summary>
        /// Rejects null, otherwise wraps the socket in a new rliuh.
        /// </summary>
        internal static rliuh gaacp(atiwl socket) {
            if (socket == null) {
                throw new System.ArgumentNullException(global::ex.fm(47082));
            }
            return new rliuh(socket);
        }

        private class SocketFactory : nmgkj {
            public atiwl wekcj() {
                return new eoeab();
            }
        }
    }
}
