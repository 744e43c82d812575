/*
 * Wraps an inner vfotr socket and, once fnqvm has created an ofxrh engine in the tls field, sends
 * and receives data through that engine instead of the socket. Before negotiation, or after nkwer
 * detaches the engine, the public send, receive and poll calls go straight to the inner socket.
 * Connect calls record the server name that fnqvm later passes to the engine. Timeouts and the log
 * writer are shared with the engine and the inner socket. Handshake events come back through
 * pfppm, mqpzp and hyfwy, which log them and raise the deprecated zdlzl event.
 */
using Rebex;
using Rebex.Net;
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace nmfqt {
	internal class gtgwh : vfotr, rrjlc, uxvav, System.IDisposable, lchxv, xzpfe, System.IAsyncDisposable {
		/// <summary>
		/// Transport that calls fall back to when no engine is attached; it is also handed to the
		/// engine and to the ntwvr reader.
		/// </summary>
		private vfotr innerSocket;
		/// <summary>
		/// Set by fnqvm, cleared by nkwer and Close. Members copy it into a local first, so each
		/// call reads the field only once.
		/// </summary>
		private ofxrh tls;
		/// <summary>
		/// Makes Close run its teardown only on the first call.
		/// </summary>
		private bool closed;
		private vxyeo parameters;
		private netwm logWriter;
		private kvavs negotiationSettings;
		/// <summary>
		/// Comes from the static counter and backs both GetHashCode and ToString, so the identity
		/// does not depend on the inner socket.
		/// </summary>
		private readonly int instanceId;
		private readonly string instanceName;
		/// <summary>
		/// Set by each connect overload and by qibyr, then passed to the engine's constructor in
		/// fnqvm.
		/// </summary>
		private string serverName;
		private zgjsb owner;
		/// <summary>
		/// Disposed by Close only when no engine was attached at close time.
		/// </summary>
		private zlkum attachedResource;
		/// <summary>
		/// Built from the inner socket in the constructor; its uvsyl points at the engine while one
		/// is attached.
		/// </summary>
		private ntwvr dataReader;
		/// <summary>
		/// Shared by all instances and bumped with Interlocked, so concurrent constructors get
		/// distinct ids.
		/// </summary>
		private static int instanceCounter;
		private int debugId;
		/// <summary>
		/// The engine gets this same instance in fnqvm. The timeout setters below store into it
		/// first and then push the values it derives down to the socket.
		/// </summary>
		private readonly cdqgx timeouts = new cdqgx(-1);
		/// <summary>
		/// Events whose level is above this value are not raised through zdlzl; logging does not
		/// depend on it.
		/// </summary>
		private ztwve debugLevel = ztwve.ykfvv;
		/// <summary>
		/// A single static instance; ehaqp returns it to every caller.
		/// </summary>
		private static SocketFactory factory = new SocketFactory();

		// --------------------------------------------------------------------------
		#region Properties of TlsSocket that are deprecated and will be removed in future version.

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("TlsDebug event API has been deprecated and will be removed. Use LogWriter instead.", true)]
		public event EventHandler<eqyxh> gekhe {
			add { zdlzl += value; }
			remove { zdlzl -= value; }
		}

		internal event EventHandler<eqyxh> zdlzl;

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("TlsDebug event API has been deprecated and will be removed. Use LogWriter instead.", false)]
		public ztwve duhqk {
			get { return this.debugLevel; }
			set { this.debugLevel = value; }
		}

		#endregion
		// --------------------------------------------------------------------------
		#region Network & Protocol Properties

		public System.Net.Sockets.Socket pvels
		{
			get { return rgrgu.gcujn(this.innerSocket).kuwmk.vlssj(null); }
		}

		/// <summary>
		/// Used by the IAsyncResult connect overloads. It throws NotSupportedException when the
		/// inner socket does not implement rrjlc.
		/// </summary>
		private rrjlc GetAsyncSocket() {
			rrjlc s = this.innerSocket as rrjlc;
			if (s == null)
				throw new System.NotSupportedException(global::eu.fj(64764));
			return s;
		}

		public int cvpxf {
			get { return this.timeouts.xeqrx; }
			set {
				// Stores the value through gfixu and then applies the derived tradx to the inner
				// socket, skipping that step if there is none.
				this.timeouts.gfixu(value);
				vfotr inner = this.innerSocket;
				if (inner != null) inner.cvpxf = this.timeouts.tradx;
			}
		}
		int xzpfe.ixejo {
			get { return this.timeouts.xeqrx; }
			set {
				// If the underlying system socket reports ojjhm, the derived value becomes its
				// ReceiveTimeout. Otherwise it falls back to the inner socket's general cvpxf
				// timeout.
				this.timeouts.kbrnd(value);
				ytljz<System.Net.Sockets.Socket> socket = rgrgu.gcujn(this.innerSocket).kuwmk;
				if (((jjlsm)socket).ojjhm) socket.hizda().ReceiveTimeout = this.timeouts.tradx;
				else this.innerSocket.cvpxf = this.timeouts.tradx;
			}
		}
		int xzpfe.kkvjd {
			get { return this.timeouts.wvigc; }
			set {
				// Works like the receive setter, but applies vigoa as SendTimeout, or as cvpxf on
				// the fallback path.
				this.timeouts.ccqox(value);
				ytljz<System.Net.Sockets.Socket> socket = rgrgu.gcujn(this.innerSocket).kuwmk;
				if (((jjlsm)socket).ojjhm) socket.hizda().SendTimeout = this.timeouts.vigoa;
				else this.innerSocket.cvpxf = this.timeouts.vigoa;
			}
		}

		public EndPoint djmxd {
			get { return this.innerSocket.djmxd; }
		}
		public System.Net.EndPoint pmtvs
		{
			get { return this.innerSocket.pmtvs; }
		}

		public lyqba rnbas
		{
			// Builds a new lyqba around the inner socket on every read.
			get { return new lyqba(this.innerSocket); }
		}

		#endregion
		// --------------------------------------------------------------------------
		#region TlsSocket Properties

		public bool evozr
		{
			get
			{
				// The engine's flag wins while an engine is attached; otherwise the inner socket
				// answers.
				ofxrh cpwhi = this.tls; if (cpwhi != null) { return cpwhi.xlsvb; }
				return this.innerSocket.evozr;
			}
		}

		public int utesv {
			get {
				// Reading Result blocks the caller until the reader's task finishes.
				var t = this.dataReader.owcet();
				yoksx.qixdc(t);
				return t.Result;
			}
		}

		public zdpua tptxe()
		{
			// Returns ouxui if the inner socket check reports it, if the engine's cjfhj flag is
			// set, or if its meexl count is positive. Otherwise it returns hcfrk.
			if (naogp.crhaj(this.innerSocket) == zdpua.ouxui)
				return zdpua.ouxui;
			ofxrh ets = this.tls;
			if (ets != null) {
				if (ets.cjfhj) return zdpua.ouxui;
				if (ets.meexl > 0) return zdpua.ouxui;
			}
			return zdpua.hcfrk;
		}

		/// <summary>
		/// With an engine, this loops until data is ready or a wait fails. A positive meexl returns
		/// true at once. If cjfhj is clear, a gywvz state of sljwm returns true; otherwise it waits
		/// on the inner socket and returns false when that wait fails. gculw then runs and the loop
		/// repeats. Each inner wait gets the full milliseconds, so the total time can exceed it.
		/// </summary>
		public bool tndye(int milliseconds, llujw options) {
			ofxrh myt = this.tls;
			if (myt == null)
				return this.innerSocket.tndye(milliseconds, options);
			while (true) {
				if (myt.meexl > 0) return true;
				if (!myt.cjfhj) {
					if (myt.gywvz == kwobs.sljwm) return true;
					if (!this.innerSocket.tndye(milliseconds, options)) return false;
				}
				myt.gculw();
			}
		}
		bool uxvav.mzkfx(int milliseconds) {
			// The interface poll always uses the llujw.eraep mode.
			return this.tndye(milliseconds, llujw.eraep);
		}

		[Browsable(false)]
		[Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public string dgsfh
		{
			get
			{
				ofxrh at = this.tls;
				if (at != null) { return at.kfiap; }
				return null;
			}
		}
		/// <summary>
		/// This and the engine-backed getters below return null, or trbkc.pogpv for nathh, when no
		/// engine is attached.
		/// </summary>
		public jygvz gvhmr
		{
			get
			{
				ofxrh atk = this.tls;
				if (atk != null) { return atk.cmsop(); }
				return null;
			}
		}

		public trbkc nathh
		{
			get
			{
				ofxrh cty = this.tls;
				if (cty != null) { return cty.opffj; }
				return trbkc.pogpv;
			}
		}

		string xzpfe.ehqos
		{
			get
			{
				ofxrh et = this.tls;
				if (et != null) { return et.ziqbd; }
				return null;
			}
		}

		public porcv seiae
		{
			get
			{
				ofxrh hzj = this.tls;
				if (hzj != null) { return hzj.jtjda; }
				return null;
			}
		}

		public porcv weahy
		{
			get
			{
				ofxrh fbhe = this.tls;
				if (fbhe != null) { return fbhe.lqkqw; }
				return null;
			}
		}

		public bool khydb
		{
			// True from the moment fnqvm assigns the engine, before wfsmr runs, and false again
			// after nkwer or Close.
			get { return (this.tls != null); }
		}

		public Rebex.Net.TlsConnectionEnd afafa
		{
			get { return this.parameters.obqkc; }
		}

		public ksbzw uosue
		{
			// Always returns ksbzw.mdvwt.
			get { return ksbzw.mdvwt; }
		}

		#endregion
		// --------------------------------------------------------------------------
		#region Methods of object

		public override string ToString()
		{
			return this.instanceName;
		}

		public override int GetHashCode()
		{
			return this.instanceId;
		}
		#endregion
		// --------------------------------------------------------------------------
		#region Properties setters an getters

		/// <summary>
		/// All of the setup data.
		/// </summary>
		public vxyeo hdwck
		{
			get { return ynxho(); }
			set { nzoyf(value); }
		}

		internal virtual vxyeo ynxho() { return this.parameters; }
		/// <summary>
		/// Throws while the current parameters report mtjhp. A null value is replaced by a fresh
		/// vxyeo. A value that reports mtjhp is replaced by its tjfri() result; any other value is
		/// stored as given.
		/// </summary>
		internal virtual void nzoyf(vxyeo value) { if (this.parameters.mtjhp) throw new System.InvalidOperationException(global::eu.fj(64567)); if(value==null) value = new vxyeo(); if (value.mtjhp) this.parameters = value.tjfri(); else this.parameters = value; }

		#endregion
		// --------------------------------------------------------------------------

		internal int ewjng {
			get { return this.debugId; }
			private set { this.debugId = value; }
		}

		/// <summary>
		/// Renegotiation is logged at Info and Alert is dropped. The group is the event code
		/// shifted right by 16, so code 0x00030005 gives group 3. Group 0 adds a fixed prefix
		/// before the header. In the StateChange group only Secured is logged, as the nathh value
		/// plus the engine's cxcyk bytes.
		/// </summary>
		void LogDebugEvent(Rebex.Net.TlsDebugEventType eventType, wwbxs connEnd, ztwve level) {
			if (eventType == Rebex.Net.TlsDebugEventType.Renegotiation) { this.logWriter.ddrff(acwsz.Info, typeof(zgjsb), this.innerSocket.GetHashCode(), global::eu.fj(63277), global::eu.fj(64638)); return; }
			if (eventType == Rebex.Net.TlsDebugEventType.Alert) return;

			// log event header
			Rebex.Net.TlsDebugEventGroup group = (Rebex.Net.TlsDebugEventGroup)(((int)eventType) >> 16);
			StringBuilder headerCache = new StringBuilder();
			if (group == default(Rebex.Net.TlsDebugEventGroup)) {
				headerCache.Append(global::eu.fj(912));
			} else if (group == Rebex.Net.TlsDebugEventGroup.StateChange) {
				if (eventType == Rebex.Net.TlsDebugEventType.Secured) {
					this.logWriter.ddrff(acwsz.Info, typeof(zgjsb), this.innerSocket.GetHashCode(), global::eu.fj(63277), czgyw.sjpes(global::eu.fj(918), new object[] { this.nathh }));
					// Reads the bytes from this.tls, which is only set while an engine is
					// attached.
					byte[] trgzx = this.tls.cxcyk; this.logWriter.jnjgd(acwsz.Verbose, typeof(zgjsb), this.innerSocket.GetHashCode(), global::eu.fj(63277), global::eu.fj(956), trgzx, 0, trgzx.Length);
				}
				return;
			}

			headerCache.Append(GetGroupName(group));
			headerCache.Append(':');
			headerCache.Append(GetEventName(eventType));

			// show direction on specific events
			switch (connEnd) {
				case wwbxs.pemgs: headerCache.Append(global::eu.fj(939)); break;

				case wwbxs.xxgbf: headerCache.Append(global::eu.fj(980)); break;

			}

			// Events at level ykfvv are logged as Info, and all other levels as Debug.
			this.logWriter.ddrff(level == ztwve.ykfvv ? acwsz.Info : acwsz.Debug, typeof(zgjsb), this.innerSocket.GetHashCode(), global::eu.fj(63277), headerCache.ToString());
		}
		static string GetGroupName(Rebex.Net.TlsDebugEventGroup group) {
			switch (group) {
				case TlsDebugEventGroup.Info: return global::eu.fj(965);
				case TlsDebugEventGroup.HandshakeMessage: return global::eu.fj(968);
				case TlsDebugEventGroup.Alert: return global::eu.fj(1019);
				case TlsDebugEventGroup.StateChange: return global::eu.fj(993);
				case TlsDebugEventGroup.CipherSpec: return global::eu.fj(1005);
				// Unknown groups are still named, by appending the enum's ToString to a prefix.
				default: return global::eu.fj(790) + group.ToString();
			}
		}
		static string GetEventName(Rebex.Net.TlsDebugEventType eventType) {
			switch (eventType) {
				case TlsDebugEventType.Renegotiation: return global::eu.fj(796);
				case TlsDebugEventType.ClientHandshakeCipherSpecChange: return global::eu.fj(818);
				case TlsDebugEventType.ServerHandshakeCipherSpecChange: return global::eu.fj(807);
				case TlsDebugEventType.HelloRequest: return global::eu.fj(859);
				case TlsDebugEventType.ClientHello: return global::eu.fj(63648);
				case TlsDebugEventType.ServerHello: return global::eu.fj(65338);
				case TlsDebugEventType.Certificate: return global::eu.fj(65045);
				case TlsDebugEventType.ServerKeyExchange: return global::eu.fj(64897);
				case TlsDebugEventType.CertificateRequest: return global::eu.fj(65132);
				case TlsDebugEventType.ServerHelloDone: return global::eu.fj(838);
				case TlsDebugEventType.CertificateVerify: return global::eu.fj(65025);
				case TlsDebugEventType.ClientKeyExchange: return global::eu.fj(886);
				case TlsDebugEventType.Finished: return global::eu.fj(872);
				case TlsDebugEventType.UnknownHandshakeMessage: return global::eu.fj(659);
				case TlsDebugEventType.Alert: return global::eu.fj(1019);
				case TlsDebugEventType.Negotiating: return global::eu.fj(651);
				case TlsDebugEventType.Secured: return global::eu.fj(695);
				case TlsDebugEventType.Closed: return global::eu.fj(703);
				case TlsDebugEventType.ChangeCipherSpec: return global::eu.fj(676);
				// Unknown event types fall back to a prefix plus the enum's ToString.
				default: return global::eu.fj(727) + eventType.ToString();
			}
		}

		// --------------------------------------------------------------------------
		[Obsolete("TlsDebug event API has been deprecated and will be removed. Use LogWriter instead.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		protected virtual void wfvgv(eqyxh e) { var ets = this.zdlzl; if (ets != null) ets(this, e); }

		internal void pfppm(Rebex.Net.TlsDebugEventType eventType, wwbxs connEnd, ztwve level) {
			// Logs only when a writer exists and its cxdpw threshold is Info or lower. The handler
			// is copied to a local before the null check, so removing it concurrently cannot cause
			// a null call.
			if (this.logWriter != null && this.logWriter.cxdpw <= acwsz.Info) LogDebugEvent(eventType, connEnd, level);
			if (level > this.debugLevel) return;
			var bglah = this.zdlzl; if (bglah == null) return;
			var tiikq = new eqyxh(eventType, connEnd, level); bglah(this, tiikq);
		}

		/// <summary>
		/// Same flow as pfppm, but the event also carries the extension record type.
		/// </summary>
		internal void mqpzp(Rebex.Net.TlsDebugEventType eventType, wwbxs connEnd, ztwve level, gnjxs extensionRecordType) {
			if (this.logWriter != null && this.logWriter.cxdpw <= acwsz.Info) LogDebugEvent(eventType, connEnd, level);
			if (level > this.debugLevel) return;
			var naabj = this.zdlzl; if (naabj == null) return;
			var tbteu = new eqyxh(eventType, connEnd, level, extensionRecordType); naabj(this, tbteu);
		}

		/// <summary>
		/// Same flow as pfppm, but the event carries the buffer range as given.
		/// </summary>
		internal void hyfwy(Rebex.Net.TlsDebugEventType eventType, wwbxs connEnd, ztwve level, byte[] buffer, int offset, int count) {
			if (this.logWriter != null && this.logWriter.cxdpw <= acwsz.Info) LogDebugEvent(eventType, connEnd, level);
			if (level > this.debugLevel) return;
			var gtpfa = this.zdlzl; if (gtpfa == null) return;
			var onorm = new eqyxh(eventType, connEnd, level, buffer, offset, count); gtpfa(this, onorm);
		}

		public gtgwh()
			: this(new yahvs()) {
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public gtgwh(System.Net.Sockets.AddressFamily addressFamily)
			: this() {
		}

		public gtgwh(System.Net.Sockets.Socket socket)
			: this(new yahvs(socket)) {
			// These checks run after the wrapping constructor has finished. The socket must be a
			// blocking TCP stream socket, or an ArgumentException is thrown.
			if (socket.SocketType != SocketType.Stream)
				throw new ArgumentException(global::eu.fj(48222), global::eu.fj(46826));
			if (!socket.Blocking)
				throw new ArgumentException(global::eu.fj(48227), global::eu.fj(46826));
			if (socket.ProtocolType != ProtocolType.Tcp)
				throw new ArgumentException(global::eu.fj(50059), global::eu.fj(46826));
		}

		public gtgwh(vfotr socket) {
			this.innerSocket = socket;
			this.parameters = new vxyeo();
			// Falls back to this object's own hash code when there is no inner socket.
			this.ewjng = this.innerSocket == null ? GetHashCode() : this.innerSocket.GetHashCode();
			this.attachedResource = null;
			this.dataReader = ntwvr.pharf(this.innerSocket);
			this.instanceId = Interlocked.Increment(ref instanceCounter);
			this.instanceName = czgyw.sjpes(global::eu.fj(443), new object[] { GetType().Name, this.instanceId });
		}

		/// <summary>
		/// Each send overload fills in offset 0, the full length or SocketFlags.None and forwards
		/// to nahkd.
		/// </summary>
		public int cvzog(byte[] buffer) {
			return nahkd(buffer, 0, buffer.Length, SocketFlags.None);
		}

		public int gcpgg(byte[] buffer, SocketFlags socketFlags) {
			return nahkd(buffer, 0, buffer.Length, socketFlags);
		}

		public int yhkoy(byte[] buffer, int count, SocketFlags socketFlags) {
			return nahkd(buffer, 0, count, socketFlags);
		}

		public int jtfmj(byte[] buffer, int offset, int count) {
			return nahkd(buffer, offset, count, SocketFlags.None);
		}

		public int emoww(ArraySegment<byte> buffer) {
			return nahkd(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}

		/// <summary>
		/// Each receive overload forwards the same way to mazbp.
		/// </summary>
		public int thxxv(byte[] buffer) {
			return mazbp(buffer, 0, buffer.Length, SocketFlags.None);
		}

		public int pzhtb(byte[] buffer, SocketFlags socketFlags) {
			return mazbp(buffer, 0, buffer.Length, socketFlags);
		}

		public int cnzux(byte[] buffer, int count, SocketFlags socketFlags) {
			return mazbp(buffer, 0, count, socketFlags);
		}

		public int ftgsl(byte[] buffer, int offset, int count) {
			return mazbp(buffer, offset, count, SocketFlags.None);
		}

		public int yoenx(ArraySegment<byte> buffer) {
			return mazbp(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}

		/// <summary>
		/// Only one engine can be attached at a time; a second call throws until nkwer clears the
		/// field. The server name must be set beforehand, for example by a connect call, because
		/// the engine copies it here.
		/// </summary>
		public void fnqvm() {
			if (this.tls != null)
				throw new InvalidOperationException(global::eu.fj(414));
			this.parameters.zpvgw();
			ofxrh engine = this.tls = new ofxrh(this, this.innerSocket, this.parameters, this.serverName);
			engine.xnyjl = this.timeouts;
			engine.jvhnf = this.logWriter;
			engine.wfsmr();
			// The reader is switched to the engine only after wfsmr returns. If wfsmr throws, tls
			// is set but the reader still uses the socket.
			this.dataReader.uvsyl = engine;
		}

		/// <summary>
		/// Runs wfsmr again on the attached engine; this throws when there is none.
		/// </summary>
		public void vjtsf() {
			ofxrh engine = this.tls;
			if (engine == null)
				throw new InvalidOperationException(global::eu.fj(730));
			engine.wfsmr();
		}

		public void nkwer() {
			ofxrh engine = this.tls;
			// The field is cleared before the null check, so even a failed call leaves no engine
			// attached. Afterwards traffic goes to the inner socket unwrapped.
			this.tls = null;
			if (engine == null)
				throw new InvalidOperationException(global::eu.fj(730));
			engine.ojwmc();
			this.dataReader.uvsyl = null;
		}

		public netwm zysbk {
			get { return this.logWriter; }
			set {
				// The new writer is also pushed into a live engine, so it takes effect without
				// waiting for the next negotiation.
				this.logWriter = value;
				ofxrh engine = this.tls;
				if (engine != null) engine.jvhnf = value;
			}
		}

		public agbti ehaqp {
			get { return factory; }
		}

		public void xjckg(EndPoint remoteEP) {
			// The server name comes from the endpoint through naogp.iezdo. The actual connect goes
			// through the virtual oymgc, which subclasses can override.
			this.serverName = naogp.iezdo(remoteEP);
			oymgc(remoteEP);
		}

		internal virtual void oymgc(EndPoint remoteEP) {
			this.innerSocket.xjckg(remoteEP);
		}

		public void vvwax(string host, int port) {
			this.serverName = host;
			ujjdk(host, port);
		}

		internal virtual void ujjdk(string host, int port) {
			this.innerSocket.vvwax(host, port);
		}

		public IAsyncResult dbbtr(EndPoint remoteEP, AsyncCallback callback, object state) {
			this.serverName = naogp.iezdo(remoteEP);
			return qqarj(remoteEP, callback, state);
		}

		internal virtual IAsyncResult qqarj(EndPoint remoteEP, AsyncCallback callback, object state) {
			return GetAsyncSocket().dbbtr(remoteEP, callback, state);
		}

		public IAsyncResult sncji(string host, int port, AsyncCallback callback, object state) {
			this.serverName = host;
			return ferzu(host, port, callback, state);
		}

		internal virtual IAsyncResult ferzu(string host, int port, AsyncCallback callback, object state) {
			return GetAsyncSocket().sncji(host, port, callback, state);
		}

		public void ozcec(IAsyncResult asyncResult) {
			naqwn(asyncResult);
		}

		internal virtual void naqwn(IAsyncResult asyncResult) {
			GetAsyncSocket().ozcec(asyncResult);
		}

		/// <summary>
		/// With an engine, qcqgu receives the whole range, the socket flags are ignored, and count
		/// itself is returned; a request for 100 bytes returns 100.
		/// </summary>
		public int nahkd(byte[] buffer, int offset, int count, SocketFlags socketFlags) {
			ofxrh engine = this.tls;
			if (engine == null)
				return this.innerSocket.nahkd(buffer, offset, count, socketFlags);
			engine.qcqgu(buffer, offset, count);
			return count;
		}

		public IAsyncResult swgfv(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state) {
			// Runs the synchronous nahkd through catob.rcwvm; gpmud ends it and returns the count.
			return catob.rcwvm<int>(() => nahkd(buffer, offset, count, socketFlags), callback, state);
		}

		public int gpmud(IAsyncResult asyncResult) {
			return catob.datcv<int>(asyncResult);
		}

		public int mazbp(byte[] buffer, int offset, int count, SocketFlags socketFlags) {
			ofxrh engine = this.tls;
			if (engine == null)
				return this.innerSocket.mazbp(buffer, offset, count, socketFlags);
			// With an engine, the socket flags are ignored and xonqr is called with false.
			return engine.xonqr(buffer, offset, count, false);
		}

		/// <summary>
		/// Unlike mazbp, this has no socket fallback: it throws when no engine is attached.
		/// </summary>
		internal int jnfyw(byte[] buffer, int offset, int count, bool flag) {
			ofxrh engine = this.tls;
			if (engine == null)
				throw new InvalidOperationException(global::eu.fj(513));
			return engine.xonqr(buffer, offset, count, flag);
		}

		public IAsyncResult dggzw(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state) {
			return catob.rcwvm<int>(() => mazbp(buffer, offset, count, socketFlags), callback, state);
		}

		public int dlsre(IAsyncResult asyncResult) {
			return catob.datcv<int>(asyncResult);
		}

		/// <summary>
		/// Runs fnqvm through catob.pxczt and wraps the task for the callback pattern; huwfe ends
		/// it.
		/// </summary>
		public IAsyncResult uxcsq(AsyncCallback callback, object state) {
			Task task = NegotiateInBackground();
			return oifzb.lnhvn(callback, state, task);
		}

		public void huwfe(IAsyncResult asyncResult) {
			oifzb.pgonm(asyncResult);
		}

		/// <summary>
		/// Returns null without an engine, for non-string keys and for any key other than the two
		/// checked.
		/// </summary>
		public object liqqa(object key) {
			ofxrh engine = this.tls;
			if (engine == null)
				return null;
			string name = key as string;
			if (name == global::eu.fj(605))
				return engine.xdpmm.zlmrv;
			if (name == global::eu.fj(589))
				return engine.lymnm.zlmrv;
			return null;
		}

		public void vjkzg(SocketShutdown how) {
			this.innerSocket.vjkzg(how);
		}

		public void Close() {
			if (this.closed)
				return;
			this.closed = true;
			ofxrh engine = this.tls;
			this.tls = null;
			if (engine != null) {
				// When an engine exists, pwfwu handles the teardown and the attached resource is
				// dropped without being disposed here. The inner socket is disposed directly only
				// when there was no engine.
				engine.pwfwu();
				this.attachedResource = null;
			}
			if (this.attachedResource != null)
				((IDisposable)this.attachedResource).Dispose();
			if (engine == null) {
				(this.innerSocket as IDisposable)?.Dispose();
			}
		}

		public string qibyr {
			get { return this.serverName; }
			set { this.serverName = value; }
		}

		public void Dispose() {
			Close();
		}

		/// <summary>
		/// Throws; Dispose and Close are the supported ways to release this object.
		/// </summary>
		public ValueTask DisposeAsync() {
			throw CreateAsyncNotSupportedException();
		}

		internal zgjsb fqnos {
			get { return this.owner; }
			set { this.owner = value; }
		}

		public void xsoda(zlkum resource) {
			// A null resource throws; otherwise it replaces any earlier one.
			if (resource == null)
				throw new ArgumentNullException(global::eu.fj(418));
			this.attachedResource = resource;
		}

		public void fvmfv(kvavs settings) {
			this.negotiationSettings = settings;
		}

		public Task ggpno() {
			kvavs settings = this.negotiationSettings;
			// Throws NotSupportedException unless settings were given through fvmfv and their
			// bknht flag is clear. Otherwise it runs fnqvm in the background.
			if (settings == null || settings.bknht)
				throw CreateAsyncNotSupportedException();
			return NegotiateInBackground();
		}

		public Task<int> srucc(ArraySegment<byte> buffer) {
			throw CreateAsyncNotSupportedException();
		}

		public Task<int> amlwq(ArraySegment<byte> buffer) {
			throw CreateAsyncNotSupportedException();
		}

		public Task krlqb() {
			throw CreateAsyncNotSupportedException();
		}

		private Exception CreateAsyncNotSupportedException() {
			return new NotSupportedException(global::eu.fj(468));
		}

		private Task NegotiateInBackground() {
			return catob.pxczt(new Action(fnqvm));
		}

		internal static zgjsb niqss(vfotr socket) {
			// A null socket throws ArgumentNullException; otherwise the socket is wrapped in a new
			// zgjsb.
			if (socket == null)
				throw new ArgumentNullException(global::eu.fj(46826));
			return new zgjsb(socket);
		}

		/// <summary>
		/// Creates a new instance through the default constructor, which wraps a fresh yahvs.
		/// </summary>
		private class SocketFactory : agbti {
			public vfotr ipzse() {
				return new gtgwh();
			}
		}
	}
}
