/*
 * Wraps an inner socket and, once negotiation starts, routes its traffic through a TLS session
 * (beblq) built over a separate transport channel (eqafg). Before negotiation, sends and receives
 * go straight to the transport through lokbc using Timeout. After bddou or anurq, StartNegotiation
 * creates the session and all I/O goes through its rltlr and jreyd. The synchronous overloads all
 * funnel into Send or Receive, which pass the async core task to bakru.cxkkx and rewrap any
 * TimeoutException through WrapTimeout. The shared state is tlsSession, which is cleared by yqqzr,
 * Close and DisposeAsync; tdbyp must set transport before any plain I/O or negotiation.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex;

namespace przdo;

internal class tzgda : abdis, lhgvg, sbjtz, IDisposable, rjukw, ytjff, fdyth, IAsyncDisposable, eqafg, ltoor, oivfz, fnztm
{
	/// <summary>
	/// Socket given at construction; timeouts, endpoints, Connect and session-less polling go to
	/// it, and its hash code becomes the log id.
	/// </summary>
	private lhgvg innerSocket;

	/// <summary>
	/// Null until StartNegotiation runs. Members copy it into a local before testing it, so the
	/// null check and the use see the same object even if it is cleared meanwhile.
	/// </summary>
	private beblq tlsSession;

	/// <summary>
	/// Shared by Close and DisposeAsync, so teardown runs once whichever of them is called first.
	/// </summary>
	private bool closed;

	/// <summary>
	/// Replaced by the result of aqqey at each negotiation; the ryjwk setter refuses changes once
	/// zenfh is set.
	/// </summary>
	private pkoeo parameters;

	private lppqo logWriter;

	private string serverName;

	/// <summary>
	/// Channel used by plain I/O and handed to each new session; assigned only through tdbyp.
	/// </summary>
	private eqafg transport;

	private tbikc context;

	/// <summary>
	/// Built from the inner socket in the constructor; its wrlvj is pointed at the session after a
	/// successful negotiation and reset to null by yqqzr.
	/// </summary>
	private lrvou socketState;

	/// <summary>
	/// Set once in the constructor from the inner socket's hash code, or this object's hash code
	/// when the socket is null.
	/// </summary>
	private int instanceId;

	internal int wuabe
	{
		get
		{
			return instanceId;
		}
		private set
		{
			instanceId = value;
		}
	}

	public Socket yyzgo
	{
		get
		{
			krgyz<Socket> obj = cukgr.issyu(innerSocket).bgnzd;
			return obj.vowcn(null);
		}
	}

	/// <summary>
	/// Async connect needs the inner socket to implement abdis; any other socket makes these calls
	/// throw NotSupportedException.
	/// </summary>
	private abdis GetAsyncDraterior()
	{
		if (innerSocket is abdis result)
		{
			return result;
		}
		throw new NotSupportedException(gp.he(51740));
	}

	/// <summary>
	/// The getter returns the same bljga value as ovavs. The setter stores through yeknf and then
	/// pushes djdrl to the inner socket if one exists.
	/// </summary>
	public int Timeout
	{
		get
		{
			return timeouts.bljga;
		}
		set
		{
			timeouts.yeknf(value);
			if (innerSocket != null)
			{
				innerSocket.Timeout = timeouts.djdrl;
			}
		}
	}

	/// <summary>
	/// Stores the receive timeout through tmhhe. When a raw Socket is available (wopni) only its
	/// ReceiveTimeout changes; otherwise the inner socket's single Timeout is overwritten with
	/// djdrl.
	/// </summary>
	public int ovavs
	{
		get
		{
			return timeouts.bljga;
		}
		set
		{
			timeouts.tmhhe(value);
			krgyz<Socket> obj = cukgr.issyu(innerSocket).bgnzd;
			if (!obj.wopni)
			{
				innerSocket.Timeout = timeouts.djdrl;
			}
			else
			{
				obj.zqxrh().ReceiveTimeout = timeouts.djdrl;
			}
		}
	}

	/// <summary>
	/// Send-side twin of ovavs: stores through vfgtc and applies xtaxd to SendTimeout, or to the
	/// inner socket's Timeout when no raw Socket is available.
	/// </summary>
	public int elcuf
	{
		get
		{
			return timeouts.upqso;
		}
		set
		{
			timeouts.vfgtc(value);
			krgyz<Socket> obj = cukgr.issyu(innerSocket).bgnzd;
			if (!obj.wopni)
			{
				innerSocket.Timeout = timeouts.xtaxd;
			}
			else
			{
				obj.zqxrh().SendTimeout = timeouts.xtaxd;
			}
		}
	}

	public EndPoint RemoteEndPoint => innerSocket.RemoteEndPoint;

	public EndPoint LocalEndPoint => innerSocket.LocalEndPoint;

	public twwfz rqgpl => new twwfz(innerSocket);

	/// <summary>
	/// With a session, reports the result of the session's czlsm task instead of the raw socket
	/// state.
	/// </summary>
	public bool Connected
	{
		get
		{
			beblq session = tlsSession;
			if (session == null)
			{
				return innerSocket.Connected;
			}
			bakru.cxkkx(session.czlsm);
			return session.czlsm.Result;
		}
	}

	public int zossp
	{
		get
		{
			Task<int> task = socketState.jdkju();
			bakru.cxkkx(task);
			return task.Result;
		}
	}

	/// <summary>
	/// Returns jutgs if the inner socket already reports jutgs, or if the session has pozby set or
	/// data buffered (nqmgi &gt; 0). Decrypted data that is already buffered therefore counts even
	/// when the socket itself has nothing to read.
	/// </summary>
	public cahlb ukytc()
	{
		cahlb state = miozk.ajanq(innerSocket);
		if (state == cahlb.jutgs)
		{
			return cahlb.jutgs;
		}
		beblq session = tlsSession;
		if (session != null)
		{
			if (session.pozby)
			{
				return cahlb.jutgs;
			}
			if (session.nqmgi > 0)
			{
				return cahlb.jutgs;
			}
		}
		return cahlb.jdcfo;
	}

	/// <summary>
	/// Without a session this is a plain poll. With one, the loop returns true for buffered data or
	/// when kzwlf is mauss, and returns false when the socket poll times out. Otherwise srqng
	/// consumes incoming data and the loop repeats. A record that yields no application data leaves
	/// nqmgi at 0, so the socket is polled again with the full microSeconds, and the total wait can
	/// exceed one timeout. When pozby is set, the socket poll is skipped.
	/// </summary>
	public bool Poll(int microSeconds, iasyd mode)
	{
		beblq session = tlsSession;
		if (session == null)
		{
			return innerSocket.Poll(microSeconds, mode);
		}
		while (true)
		{
			if (session.nqmgi > 0)
			{
				return true;
			}
			if (!session.pozby)
			{
				if (session.kzwlf == ewlhv.mauss)
				{
					return true;
				}
				if (!innerSocket.Poll(microSeconds, mode))
				{
					return false;
				}
			}
			bakru.cxkkx(session.srqng());
		}
	}

	/// <summary>
	/// Explicit interface member that maps to Poll in lfphy mode.
	/// </summary>
	bool sbjtz.aekqz(int microSeconds)
	{
		return Poll(microSeconds, iasyd.lfphy);
	}

	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
	public string kfohv
	{
		get
		{
			beblq session = tlsSession;
			if (session == null)
			{
				return null;
			}
			return session.bxoft;
		}
	}

	public uurjx przfn
	{
		get
		{
			beblq session = tlsSession;
			if (session == null)
			{
				return null;
			}
			return session.xbrgh();
		}
	}

	public thhxc swkvg
	{
		get
		{
			beblq session = tlsSession;
			if (session == null)
			{
				return thhxc.sxgiy;
			}
			return session.enqlm;
		}
	}

	/// <summary>
	/// Returns the same pdgrz bytes that taozb uses for the gbzls binding, or null when there is no
	/// session.
	/// </summary>
	public byte[] cvilm()
	{
		return tlsSession?.pdgrz;
	}

	public string lddmc => tlsSession?.zsdxm;

	public oclel ztgnh => tlsSession?.nsdxw;

	public oclel lisyj => tlsSession?.alekd;

	public bool lgyzl => tlsSession != null;

	public TlsConnectionEnd pztpp => parameters.itxch;

	public wbnkd yvjtf => wbnkd.ajjuo;

	/// <summary>
	/// Throws if the current parameters have zenfh set. A null value becomes a fresh pkoeo, and a
	/// value with zenfh is replaced by its jptwx result instead of being stored as is.
	/// </summary>
	public pkoeo ryjwk
	{
		get
		{
			return parameters;
		}
		set
		{
			if (parameters.zenfh)
			{
				throw new InvalidOperationException(gp.he(51781));
			}
			if (value == null)
			{
				value = new pkoeo();
			}
			if (value.zenfh)
			{
				parameters = value.jptwx();
			}
			else
			{
				parameters = value;
			}
		}
	}

	/// <summary>
	/// CloseNotify is logged at Info with fixed text, and Alert events are dropped. In the
	/// StateChange group only Secured is logged, as swkvg at Info plus the zgnxz bytes at Verbose.
	/// All other events become "group:event" plus a direction suffix, logged at Info when severity
	/// is qgxsj and at Debug otherwise.
	/// </summary>
	private void LogDebugEvent(TlsDebugEventType eventType, jhofo direction, colsb severity)
	{
		switch (eventType)
		{
		case TlsDebugEventType.CloseNotify:
			logWriter.lztxf(jvmqm.Info, typeof(tbikc), innerSocket.GetHashCode(), gp.he(55376), gp.he(52126));
			return;
		case TlsDebugEventType.Alert:
			return;
		}
		// The group is the event value shifted right by 16 bits, so every event whose upper 16
		// bits equal n falls into group n.
		TlsDebugEventGroup tlsDebugEventGroup = (TlsDebugEventGroup)((int)eventType >> 16);
		StringBuilder stringBuilder = new StringBuilder();
		switch (tlsDebugEventGroup)
		{
		case TlsDebugEventGroup.Info:
			// For the Info group this text is prepended, and the code falls through to the shared
			// group:event formatting below.
			stringBuilder.Append(gp.he(52200));
			break;
		case TlsDebugEventGroup.StateChange:
			if (eventType == TlsDebugEventType.Secured)
			{
				logWriter.lztxf(jvmqm.Info, typeof(tbikc), innerSocket.GetHashCode(), gp.he(55376), roihn.ihwnc(gp.he(52198), swkvg));
				byte[] byteArray = tlsSession.zgnxz;
				logWriter.nwbrn(jvmqm.Verbose, typeof(tbikc), innerSocket.GetHashCode(), gp.he(55376), gp.he(52188), byteArray, 0, byteArray.Length);
			}
			return;
		}
		stringBuilder.Append(GetGroupName(tlsDebugEventGroup));
		stringBuilder.Append(':');
		stringBuilder.Append(GetEventName(eventType));
		if (direction == jhofo.njair)
		{
			stringBuilder.Append(gp.he(52177));
		}
		else if (direction == jhofo.bkevw)
		{
			stringBuilder.Append(gp.he(52004));
		}
		logWriter.lztxf((severity == colsb.qgxsj) ? jvmqm.Info : jvmqm.Debug, typeof(tbikc), wuabe, gp.he(55376), stringBuilder.ToString());
	}

	/// <summary>
	/// Groups not listed get a fixed prefix followed by the enum name.
	/// </summary>
	private static string GetGroupName(TlsDebugEventGroup group)
	{
		return group switch
		{
			TlsDebugEventGroup.Info => gp.he(31799), 
			TlsDebugEventGroup.HandshakeMessage => gp.he(52027), 
			TlsDebugEventGroup.Alert => gp.he(51972), 
			TlsDebugEventGroup.StateChange => gp.he(51970), 
			TlsDebugEventGroup.CipherSpec => gp.he(51990), 
			_ => gp.he(52073) + group.ToString(), 
		};
	}

	/// <summary>
	/// Events not matched by any of the nested switches get a fixed prefix followed by the enum
	/// name.
	/// </summary>
	private static string GetEventName(TlsDebugEventType eventType)
	{
		switch (eventType)
		{
		default:
			switch (eventType)
			{
			case TlsDebugEventType.HelloRequest:
				return gp.he(51364);
			case TlsDebugEventType.ClientHello:
				return gp.he(53667);
			case TlsDebugEventType.ServerHello:
				return gp.he(54821);
			case TlsDebugEventType.Certificate:
				return gp.he(55268);
			case TlsDebugEventType.ServerKeyExchange:
				return gp.he(55160);
			case TlsDebugEventType.CertificateRequest:
				return gp.he(55149);
			case TlsDebugEventType.ServerHelloDone:
				return gp.he(51385);
			case TlsDebugEventType.CertificateVerify:
				return gp.he(55288);
			case TlsDebugEventType.ClientKeyExchange:
				return gp.he(51337);
			}
			switch (eventType)
			{
			case TlsDebugEventType.Finished:
				return gp.he(51355);
			case TlsDebugEventType.CertificateStatus:
				return gp.he(51423);
			case TlsDebugEventType.UnknownHandshakeMessage:
				return gp.he(51436);
			case TlsDebugEventType.Alert:
				return gp.he(51972);
			default:
				if (eventType == TlsDebugEventType.ChangeCipherSpec)
				{
					return gp.he(54556);
				}
				break;
			case TlsDebugEventType.Negotiating:
				return gp.he(51444);
			case TlsDebugEventType.Secured:
				return gp.he(51400);
			case TlsDebugEventType.Closed:
				return gp.he(51392);
			}
			break;
		case TlsDebugEventType.CloseNotify:
			return gp.he(52071);
		case TlsDebugEventType.AppData:
			return gp.he(52045);
		case TlsDebugEventType.RawHandshakeData:
			return gp.he(52056);
		}
		return gp.he(51241) + eventType.ToString();
	}

	/// <summary>
	/// All three entry points log only when a writer exists and its sdkhx level is at or below
	/// Info.
	/// </summary>
	internal void qnhjx(TlsDebugEventType eventType, jhofo direction, colsb severity)
	{
		if (logWriter != null && logWriter.sdkhx <= jvmqm.Info)
		{
			LogDebugEvent(eventType, direction, severity);
		}
	}

	internal void vvare(TlsDebugEventType eventType, jhofo direction, colsb severity, acrum message)
	{
		if (logWriter != null && logWriter.sdkhx <= jvmqm.Info)
		{
			LogDebugEvent(eventType, direction, severity);
		}
	}

	internal void rcvpm(TlsDebugEventType eventType, jhofo direction, colsb severity, byte[] buffer, int offset, int count)
	{
		if (logWriter != null && logWriter.sdkhx <= jvmqm.Info)
		{
			LogDebugEvent(eventType, direction, severity);
		}
	}

	public tzgda()
		: this((lhgvg)new jowgp())
	{
	}

	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public tzgda(AddressFamily addressFamily)
		: this()
	{
	}

	/// <summary>
	/// The jowgp wrapper is built first; afterwards the socket must be a blocking TCP stream
	/// socket, or an ArgumentException is thrown.
	/// </summary>
	public tzgda(Socket socket)
		: this((lhgvg)new jowgp(socket))
	{
		if (socket.SocketType != SocketType.Stream)
		{
			throw new ArgumentException(gp.he(6175), gp.he(27698));
		}
		if (!socket.Blocking)
		{
			throw new ArgumentException(gp.he(6266), gp.he(27698));
		}
		if (socket.ProtocolType != ProtocolType.Tcp)
		{
			throw new ArgumentException(gp.he(6226), gp.he(27698));
		}
	}

	/// <summary>
	/// Field initializers run before any constructor body, so every constructor sees timeouts
	/// already created with -1.
	/// </summary>
	private readonly ufzmd timeouts = new ufzmd(-1);

	public tzgda(lhgvg socket)
	{
		innerSocket = socket;
		socketState = lrvou.gllbr(socket);
		parameters = new pkoeo();
		wuabe = ((innerSocket == null) ? GetHashCode() : innerSocket.GetHashCode());
	}

	/// <summary>
	/// Each send overload maps to Send, using offset 0, the whole array when no size is given, and
	/// SocketFlags.None when no flags are given.
	/// </summary>
	public int qowew(byte[] buffer)
	{
		return Send(buffer, 0, buffer.Length, SocketFlags.None);
	}

	public int meujq(byte[] buffer, SocketFlags socketFlags)
	{
		return Send(buffer, 0, buffer.Length, socketFlags);
	}

	public int bnuch(byte[] buffer, int size, SocketFlags socketFlags)
	{
		return Send(buffer, 0, size, socketFlags);
	}

	public int azotx(byte[] buffer, int offset, int size)
	{
		return Send(buffer, offset, size, SocketFlags.None);
	}

	public int mxoak(ArraySegment<byte> segment)
	{
		return Send(segment.Array, segment.Offset, segment.Count, SocketFlags.None);
	}

	/// <summary>
	/// Receive overloads follow the same mapping as the send ones.
	/// </summary>
	public int laspz(byte[] buffer)
	{
		return Receive(buffer, 0, buffer.Length, SocketFlags.None);
	}

	public int nnrpd(byte[] buffer, SocketFlags socketFlags)
	{
		return Receive(buffer, 0, buffer.Length, socketFlags);
	}

	public int dzryf(byte[] buffer, int size, SocketFlags socketFlags)
	{
		return Receive(buffer, 0, size, socketFlags);
	}

	public int mojie(byte[] buffer, int offset, int size)
	{
		return Receive(buffer, offset, size, SocketFlags.None);
	}

	public int pzfdp(ArraySegment<byte> segment)
	{
		return Receive(segment.Array, segment.Offset, segment.Count, SocketFlags.None);
	}

	/// <summary>
	/// StartNegotiation assigns tlsSession before the handshake runs. If the handshake throws,
	/// socketState is not updated, but tlsSession stays set, so a second call hits the "session
	/// exists" InvalidOperationException.
	/// </summary>
	public void bddou()
	{
		try
		{
			bakru.cxkkx(StartNegotiation());
			socketState.wrlvj = tlsSession;
		}
		catch (TimeoutException ex)
		{
			throw WrapTimeout(ex);
		}
	}

	public nhffi<srecq> orpdo()
	{
		bddou();
		return (nhffi<srecq>)tlsSession.enqlm.roybo();
	}

	/// <summary>
	/// Requires an existing session and calls the same xxrxu that StartNegotiation uses to begin
	/// the handshake.
	/// </summary>
	public void yjohz()
	{
		beblq session = tlsSession;
		if (session == null)
		{
			throw new InvalidOperationException(gp.he(51238));
		}
		try
		{
			bakru.cxkkx(session.xxrxu());
		}
		catch (TimeoutException ex)
		{
			throw WrapTimeout(ex);
		}
	}

	/// <summary>
	/// tlsSession is cleared before the null check, so it is null afterwards in both outcomes.
	/// </summary>
	public void yqqzr()
	{
		beblq session = tlsSession;
		tlsSession = null;
		if (session == null)
		{
			throw new InvalidOperationException(gp.he(51238));
		}
		bakru.cxkkx(session.arhut());
		socketState.wrlvj = null;
	}

	/// <summary>
	/// Pushes the writer to the active session; sessions created later receive it in
	/// StartNegotiation.
	/// </summary>
	public lppqo zeuuq
	{
		get
		{
			return logWriter;
		}
		set
		{
			logWriter = value;
			beblq session = tlsSession;
			if (session != null)
			{
				session.nrjbf = value;
			}
		}
	}

	/// <summary>
	/// One static factory shared by all instances; each cqlxw call returns a new wrapper built with
	/// the default constructor.
	/// </summary>
	public emphy kexzp => socketFactory;

	/// <summary>
	/// serverName is handed to the session in StartNegotiation, so connect (or set qzxrj) before
	/// negotiating.
	/// </summary>
	public void Connect(EndPoint remoteEP)
	{
		serverName = miozk.guopt(remoteEP);
		innerSocket.Connect(remoteEP);
	}

	public void Connect(string serverName, int serverPort)
	{
		this.serverName = serverName;
		innerSocket.Connect(serverName, serverPort);
	}

	public IAsyncResult lxjhw(EndPoint remoteEP, AsyncCallback callback, object state)
	{
		serverName = miozk.guopt(remoteEP);
		return GetAsyncDraterior().lxjhw(remoteEP, callback, state);
	}

	public IAsyncResult bsbbj(string serverName, int serverPort, AsyncCallback callback, object state)
	{
		this.serverName = serverName;
		return GetAsyncDraterior().bsbbj(serverName, serverPort, callback, state);
	}

	public void vstta(IAsyncResult asyncResult)
	{
		GetAsyncDraterior().vstta(asyncResult);
	}

	/// <summary>
	/// The accept and listen members of abdis all throw NotSupportedException.
	/// </summary>
	EndPoint abdis.kwrpz(lhgvg socket)
	{
		throw new NotSupportedException(gp.he(51207));
	}

	IAsyncResult abdis.wkgqe(lhgvg socket, AsyncCallback callback, object state)
	{
		throw new NotSupportedException(gp.he(51207));
	}

	EndPoint abdis.pjrfn(IAsyncResult asyncResult)
	{
		throw new NotSupportedException(gp.he(51207));
	}

	lhgvg abdis.wejse()
	{
		throw new NotSupportedException(gp.he(51207));
	}

	IAsyncResult abdis.gkwrd(AsyncCallback callback, object state)
	{
		throw new NotSupportedException(gp.he(51207));
	}

	lhgvg abdis.gdlit(IAsyncResult asyncResult)
	{
		throw new NotSupportedException(gp.he(51207));
	}

	/// <summary>
	/// Returns the requested size once the send task completes; no partial count is ever reported.
	/// </summary>
	public int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags)
	{
		try
		{
			bakru.cxkkx(SendCoreAsync(buffer, offset, size, socketFlags));
			return size;
		}
		catch (TimeoutException ex)
		{
			throw WrapTimeout(ex);
		}
	}

	public IAsyncResult ladjt(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
	{
		Task task = ltgxy(new ArraySegment<byte>(buffer, offset, size));
		return nngqc.mmltg(callback, state, task);
	}

	/// <summary>
	/// Reads the int result produced by ltgxy.
	/// </summary>
	public int aksgk(IAsyncResult asyncResult)
	{
		try
		{
			return nngqc.lpveh<int>(asyncResult);
		}
		catch (TimeoutException ex)
		{
			throw WrapTimeout(ex);
		}
	}

	public int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags)
	{
		try
		{
			Task<int> task = ReceiveCoreAsync(buffer, offset, size, socketFlags);
			bakru.cxkkx(task);
			return task.Result;
		}
		catch (TimeoutException ex)
		{
			throw WrapTimeout(ex);
		}
	}

	/// <summary>
	/// Works only with a session and passes flag through to jreyd, whereas Receive always passes
	/// false.
	/// </summary>
	internal int tmxaf(byte[] buffer, int offset, int count, bool flag)
	{
		try
		{
			beblq session = tlsSession;
			if (session == null)
			{
				throw new InvalidOperationException(gp.he(51299));
			}
			Task<int> task = session.jreyd(buffer, offset, count, flag);
			bakru.cxkkx(task);
			return task.Result;
		}
		catch (TimeoutException ex)
		{
			throw WrapTimeout(ex);
		}
	}

	public IAsyncResult bhhfc(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
	{
		Task<int> task = eizmr(new ArraySegment<byte>(buffer, offset, size));
		return nngqc.mmltg(callback, state, task);
	}

	public int pmnvn(IAsyncResult asyncResult)
	{
		try
		{
			return nngqc.lpveh<int>(asyncResult);
		}
		catch (TimeoutException ex)
		{
			throw WrapTimeout(ex);
		}
	}

	public IAsyncResult wlhkf(AsyncCallback callback, object state)
	{
		Task task = anurq();
		return nngqc.mmltg(callback, state, task);
	}

	public void wepfg(IAsyncResult asyncResult)
	{
		try
		{
			nngqc.lwzxh(asyncResult);
		}
		catch (TimeoutException ex)
		{
			throw WrapTimeout(ex);
		}
	}

	/// <summary>
	/// Logs first. With a session, runs session.ofeld with how and waits on it; without one, the
	/// inner socket is shut down through lwknm.lgony.
	/// </summary>
	public void Shutdown(SocketShutdown how)
	{
		beblq session = tlsSession;
		zeuuq.lztxf(jvmqm.Trace, typeof(tbikc), wuabe, gp.he(55376), gp.he(51623));
		if (session != null)
		{
			lwknm.ourlc<SocketShutdown>(session.ofeld, how).Wait();
		}
		else
		{
			lwknm.lgony(() => innerSocket.Shutdown(how));
		}
	}

	/// <summary>
	/// With a session, teardown is left to session.fygbw; without one, the transport is disposed
	/// directly.
	/// </summary>
	public void Close()
	{
		if (closed)
		{
			return;
		}
		closed = true;
		beblq session = tlsSession;
		tlsSession = null;
		if (session != null)
		{
			bakru.cxkkx(session.fygbw());
		}
		else
		{
			((IDisposable)transport).Dispose();
		}
	}

	public string qzxrj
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
	/// Async mirror of Close, sharing the same closed flag.
	/// </summary>
	public async ValueTask DisposeAsync()
	{
		if (closed)
		{
			return;
		}
		closed = true;
		beblq session = tlsSession;
		tlsSession = null;
		if (session != null)
		{
			await session.fygbw().ConfigureAwait(false);
		}
		else
		{
			await ((IAsyncDisposable)transport).DisposeAsync().ConfigureAwait(false);
		}
	}

	internal eqafg voxvr => transport;

	internal tbikc ddqjh
	{
		get
		{
			return context;
		}
		set
		{
			context = value;
		}
	}

	/// <summary>
	/// Must be called before negotiation or plain I/O, since both read transport.
	/// </summary>
	public void tdbyp(eqafg value)
	{
		transport = value;
	}

	/// <summary>
	/// Async counterpart of bddou; socketState is updated only when negotiation succeeds.
	/// </summary>
	public async Task anurq()
	{
		try
		{
			await StartNegotiation().ConfigureAwait(false);
		}
		catch (TimeoutException ex)
		{
			throw WrapTimeout(ex);
		}
		socketState.wrlvj = tlsSession;
	}

	public async Task<nhffi<srecq>> rbusu()
	{
		await anurq().ConfigureAwait(false);
		return (nhffi<srecq>)tlsSession.enqlm.roybo();
	}

	public Task xfrvs()
	{
		throw new InvalidOperationException(gp.he(51585));
	}

	public async Task<int> eizmr(ArraySegment<byte> segment)
	{
		try
		{
			return await ReceiveCoreAsync(segment.Array, segment.Offset, segment.Count, SocketFlags.None).ConfigureAwait(false);
		}
		catch (TimeoutException ex)
		{
			throw WrapTimeout(ex);
		}
	}

	/// <summary>
	/// Returns segment.Count once the send has finished.
	/// </summary>
	public async Task<int> ltgxy(ArraySegment<byte> segment)
	{
		try
		{
			await SendSegmentAsync(segment, SocketFlags.None).ConfigureAwait(false);
		}
		catch (TimeoutException ex)
		{
			throw WrapTimeout(ex);
		}
		return segment.Count;
	}

	/// <summary>
	/// Shuts down only the send direction: through session.cmqam when a session exists, otherwise
	/// through ShutdownSend on the inner socket.
	/// </summary>
	public async Task xcifa()
	{
		beblq session = tlsSession;
		zeuuq.lztxf(jvmqm.Trace, typeof(tbikc), wuabe, gp.he(55376), gp.he(51623));
		if (session != null)
		{
			await lwknm.uksce(session.cmqam).ConfigureAwait(false);
		}
		else
		{
			lwknm.lgony(ShutdownSend);
		}
	}

	/// <summary>
	/// Without a session, or for an unsupported kind, returns fxryx(binding). gbzls uses the
	/// session's pdgrz bytes. wkjtu uses the ahoxv of the certificate from ztgnh and falls back to
	/// fxryx when either is null.
	/// </summary>
	public yjiqd taozb(huukw binding)
	{
		if (binding == null)
		{
			throw new ArgumentNullException(gp.he(51700));
		}
		zwldc kind = binding.hwunh;
		beblq session = tlsSession;
		if (session == null)
		{
			return yjiqd.fxryx(binding);
		}
		switch (kind)
		{
		case zwldc.gbzls:
		{
			byte[] data = session.pdgrz;
			return yjiqd.xwxga(binding, data);
		}
		case zwldc.wkjtu:
		{
			oclel certificateInfo = ztgnh;
			if (certificateInfo?.ahoxv == null)
			{
				return yjiqd.fxryx(binding);
			}
			return certificateInfo.ahoxv.pqfrm(huukw.ytmhw);
		}
		default:
			return yjiqd.fxryx(binding);
		}
	}

	/// <summary>
	/// True only with an active session and only for the two kinds in supportedBindingKinds.
	/// </summary>
	public bool peusv(huukw binding)
	{
		if (binding == null)
		{
			throw new ArgumentNullException(gp.he(51700));
		}
		if (tlsSession != null)
		{
			return supportedBindingKinds.Contains(binding.hwunh);
		}
		return false;
	}

	public yjiqd womao(zwldc kind)
	{
		return taozb(huukw.ldznn(kind));
	}

	public bool xbjqb(zwldc kind)
	{
		return peusv(huukw.ldznn(kind));
	}

	/// <summary>
	/// Runs only when no session exists. When nlfkp is set, the transport is wrapped by gxuxo.aftio
	/// before the session sees it. The session is stored before timeouts and logWriter are assigned
	/// to it and before xxrxu starts the handshake.
	/// </summary>
	private Task StartNegotiation()
	{
		beblq session = tlsSession;
		if (session != null)
		{
			throw new InvalidOperationException(gp.he(51649));
		}
		parameters = parameters.aqqey();
		eqafg channel = transport;
		if (parameters.nlfkp)
		{
			channel = gxuxo.aftio(transport, parameters.bcnjb.qvvzm, zitmy.pwlxr(pztpp));
		}
		tlsSession = session = new beblq(this, channel, parameters, serverName);
		session.zznhg = timeouts;
		session.nrjbf = logWriter;
		return session.xxrxu();
	}

	private Task<int> ReceiveCoreAsync(byte[] buffer, int offset, int size, SocketFlags socketFlags)
	{
		return ReceiveSegmentAsync(new ArraySegment<byte>(buffer, offset, size), socketFlags);
	}

	/// <summary>
	/// Without a session, transport is cast to fnztm, so a transport lacking that interface throws
	/// InvalidCastException here.
	/// </summary>
	private Task<int> ReceiveSegmentAsync(ArraySegment<byte> segment, SocketFlags socketFlags)
	{
		beblq session = tlsSession;
		if (session == null)
		{
			return lokbc.hrawf((fnztm)transport, segment, Timeout);
		}
		return session.jreyd(segment.Array, segment.Offset, segment.Count, false);
	}

	private Task SendCoreAsync(byte[] buffer, int offset, int size, SocketFlags socketFlags)
	{
		return SendSegmentAsync(new ArraySegment<byte>(buffer, offset, size), socketFlags);
	}

	/// <summary>
	/// Without a session, transport is cast to ltoor and the bytes are sent unencrypted with the
	/// current Timeout.
	/// </summary>
	private Task SendSegmentAsync(ArraySegment<byte> segment, SocketFlags socketFlags)
	{
		beblq session = tlsSession;
		if (session == null)
		{
			return lokbc.gkqtc((ltoor)transport, (ArrayView<byte>)segment, Timeout);
		}
		return session.rltlr(segment.Array, segment.Offset, segment.Count);
	}

	/// <summary>
	/// Keeps the original exception as inner. Without a session it returns a new TimeoutException;
	/// with one it returns an rgezs carrying ofxoa.gjpvd.
	/// </summary>
	private Exception WrapTimeout(TimeoutException ex)
	{
		if (tlsSession == null)
		{
			return new TimeoutException(gp.he(2148), ex);
		}
		return new rgezs(gp.he(2148), ofxoa.gjpvd, ex);
	}

	[xueel]
	private static ArrayView<zwldc> supportedBindingKinds = bijxv.jlcli(new zwldc[2]
	{
		zwldc.gbzls,
		zwldc.wkjtu
	});

	private static SocketFactory socketFactory = new SocketFactory();

	private void ShutdownSend()
	{
		innerSocket.Shutdown(SocketShutdown.Send);
	}

	private class SocketFactory : emphy
	{
		public lhgvg cqlxw()
		{
			return new tzgda();
		}
	}
}
