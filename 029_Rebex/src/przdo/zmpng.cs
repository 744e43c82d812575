/*
 * Wraps a socket and an inner channel so that, once negotiation has run, sends, receives, polls
 * and shutdowns go through the handshake object, and before that go straight to the channel or
 * socket. NegotiateAsync builds a descriptor from the parameters, creates the handshake over
 * innerChannel and stores it as the active session, the current session and the data probe's
 * target. DetachSession later clears only the active session and the probe target, so Close and
 * DisposeAsync can still dispose the current session. Blocking members wait on the task-based
 * cores through bakru.cxkkx, rethrow Tls13Exception through rgezs.pmheg and turn
 * ObjectDisposedException into OperationCanceledException. Flags record negotiation start, end of
 * stream and receive shutdown, and pendingRead carries a read that Poll started over to the next
 * receive.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using Rebex.Net.Tls13;

namespace przdo;

internal class zmpng : rjukw, ytjff, fdyth, IDisposable, IAsyncDisposable, eqafg, ltoor, oivfz, fnztm
{
	/// <summary>
	/// Same millisecond value as the third timeout the constructor passes to ufzmd.
	/// </summary>
	public const int ivfvt = 60000;

	/// <summary>
	/// Read result that PollSession treats as "ready" even when no decrypted data is available.
	/// </summary>
	private const int WakeUpResult = -255;

	private const string NotSupportedMessage = "This functionality is not supported by this socket type.";

	private const string RenegotiationNotSupportedMessage = "Renegotiation is not supported by the TLS 1.3 protocol.";

	private readonly mvbkx transportContext;

	private readonly wgbsj logger;

	private readonly eqafg innerChannel;

	private readonly szxxp negotiationStarted;

	private readonly szxxp endOfStream;

	private readonly tbikc sharedContext;

	private readonly bool ownsSharedContext;

	private readonly lhgvg socket;

	private readonly lrvou dataProbe;

	/// <summary>
	/// Shared completed task that pendingRead starts with, so the first ReadAsync or PollSession
	/// consumes it before issuing a session read.
	/// </summary>
	private static readonly Task<int> InitialRead = rlpyr.owezk(1);

	/// <summary>
	/// Session read started by PollSession and not yet consumed; null means none is outstanding,
	/// and ReadAsync awaits it before reading again.
	/// </summary>
	private Task<int> pendingRead;

	private pkoeo parameters;

	private readonly ufzmd timeouts;

	/// <summary>
	/// Session used for I/O; DetachSession empties it.
	/// </summary>
	private krgyz<oxvvr> activeSession;

	/// <summary>
	/// Last session created; DetachSession leaves it set, so Close and DisposeAsync dispose it even
	/// after detaching.
	/// </summary>
	private krgyz<oxvvr> currentSession;

	private uqlly serverName;

	private readonly szxxp receiveShutdown;

	private krgyz<pfjpa> sessionOptions;

	/// <summary>
	/// Holds only ttjee, the one binding kind peusv reports as supported.
	/// </summary>
	private static grzng<zwldc> supportedBindings = bijxv.jlcli<zwldc>(new zwldc[1] { zwldc.ttjee });

	private readonly abdis asyncSocket;

	private lppqo hooks;

	public zmpng(qwruw options, wgbsj log)
	{
		innerChannel = options.hdokd;
		socket = options.hwkye;
		transportContext = options.kqvsj;
		// Both first timeouts start unbounded; the third starts at 60000 ms.
		timeouts = new ufzmd(TimeSpan.MaxValue, TimeSpan.MaxValue, TimeSpan.FromMilliseconds(60000.0));
		dataProbe = lrvou.usjxn(innerChannel);
		sessionOptions = krgyz<pfjpa>.snfsr;
		// When options.yhvke is null a private context is created and owned, so Close and
		// DisposeAsync close it; a supplied context is left open.
		sharedContext = options.yhvke ?? new tbikc();
		ownsSharedContext = options.yhvke == null;
		activeSession = (currentSession = krgyz<oxvvr>.snfsr);
		// Goes through the ryjwk setter, so a value with zenfh set is replaced by its jptwx()
		// copy.
		ryjwk = sharedContext.jxbio;
		asyncSocket = socket as abdis;
		negotiationStarted = new szxxp();
		pendingRead = InitialRead;
		logger = log;
		endOfStream = new szxxp();
		receiveShutdown = new szxxp();
	}

	public bool Poll(int microSeconds, iasyd mode)
	{
		try
		{
			// With a session, readiness means decrypted data or a session read finishing;
			// otherwise a seen end of stream counts as readable.
			if (activeSession.wopni)
			{
				return PollSession(microSeconds, activeSession.zqxrh());
			}
			if (endOfStream.fixqq)
			{
				return true;
			}
			return socket.Poll(microSeconds, mode);
		}
		catch (Tls13Exception ex)
		{
			throw rgezs.pmheg(ex);
		}
		catch (ObjectDisposedException)
		{
			throw new OperationCanceledException();
		}
	}

	private bool PollSession(int microSeconds, jpieq session)
	{
		// Environment.TickCount is in milliseconds, while microSeconds is in microseconds; zero
		// means check once without waiting, and a negative value means no overall limit.
		int start = Environment.TickCount;
		int now = start;
		while (true)
		{
			if (pendingRead == null)
			{
				// With a zero timeout, no read is started unless decrypted data is buffered or the
				// socket is readable.
				if (microSeconds == 0 && GetAvailable() == 0 && !socket.Poll(0, iasyd.lfphy))
				{
					return false;
				}
				pendingRead = session.huqxm(zcsit.ptxca, gjvqc.iwxtt.hahsy);
			}
			if (!pendingRead.IsCompleted)
			{
				// Example: microSeconds 500000, 200 ms passed gives elapsed 200000 µs, so the wait
				// below is (500000 − 200000) × 0.001 = 300 ms.
				long elapsed = (now - start) * 1000L;
				if (microSeconds == 0 || (microSeconds > 0 && elapsed > microSeconds))
				{
					return false;
				}
				TimeSpan wait = ((microSeconds > 0) ? TimeSpan.FromMilliseconds((microSeconds - elapsed) * 0.001) : TimeSpan.FromMilliseconds(gjvqc.iwxtt.djdrl));
				// A timed-out wait keeps pendingRead, so a later poll or receive resumes the same
				// read instead of starting another.
				if (!bakru.xqpfk(pendingRead, wait) && !pendingRead.IsCompleted)
				{
					return false;
				}
			}
			else
			{
				bakru.cxkkx(pendingRead);
			}
			int result = pendingRead.Result;
			pendingRead = null;
			// The consumed read's value is used only as a signal here; any data it produced is
			// read back through GetAvailable and the probe.
			if (result == WakeUpResult || GetAvailable() > 0)
			{
				return true;
			}
			// Zero ends the stream: the session is detached and the poll reports readable, so the
			// next receive returns through the end-of-stream path.
			if (result == 0)
			{
				endOfStream.sifee();
				DetachSession();
				return true;
			}
			now = Environment.TickCount;
		}
	}

	/// <summary>
	/// These overloads all funnel into Send; the flags argument is accepted but SendAsyncCore does
	/// not take it.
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

	public int mxoak(ArraySegment<byte> buffer)
	{
		return Send(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
	}

	public int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags)
	{
		try
		{
			Task<int> task = SendAsyncCore(buffer, offset, size);
			bakru.cxkkx(task);
			return task.Result;
		}
		catch (Tls13Exception ex)
		{
			throw rgezs.pmheg(ex);
		}
		catch (ObjectDisposedException)
		{
			throw new OperationCanceledException();
		}
	}

	/// <summary>
	/// Receive overloads funnel into Receive, which like Send ignores the flags.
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

	public int pzfdp(ArraySegment<byte> buffer)
	{
		return Receive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
	}

	public int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags)
	{
		try
		{
			Task<int> task = StartReceive(buffer, offset, size);
			bakru.cxkkx(task);
			return task.Result;
		}
		catch (Tls13Exception ex)
		{
			throw rgezs.pmheg(ex);
		}
		catch (ObjectDisposedException)
		{
			throw new OperationCanceledException();
		}
	}

	/// <summary>
	/// Runs the one allowed negotiation synchronously; orpdo does the same but returns the
	/// handshake result.
	/// </summary>
	public void bddou()
	{
		bakru.cxkkx(NegotiateAsync());
	}

	public nhffi<srecq> orpdo()
	{
		Task<nhffi<srecq>> task = NegotiateAsync();
		bakru.cxkkx(task);
		return task.Result;
	}

	public void yjohz()
	{
		// Always throws InvalidOperationException.
		throw new InvalidOperationException(global::gp.he(89764));
	}

	public void yqqzr()
	{
		try
		{
			// Allowed only after negotiation has begun; the active session is detached before it
			// is disposed, so later I/O goes to the plain channel or socket.
			if (!negotiationStarted.feypv())
			{
				throw new InvalidOperationException(global::gp.he(51238));
			}
			krgyz<oxvvr> previous = activeSession;
			DetachSession();
			if (previous.wopni)
			{
				((IDisposable)previous.zqxrh()).Dispose();
			}
		}
		catch (Tls13Exception ex)
		{
			throw rgezs.pmheg(ex);
		}
	}

	public void Connect(EndPoint remoteEP)
	{
		// The server name comes from the IP address text, or is cleared for non-IP endpoints, and
		// CreateHandshakeDescriptor uses it unless parameters.rodjx is set.
		SetServerNameFromEndPoint(remoteEP);
		socket.Connect(remoteEP);
	}

	public void Connect(string serverName, int serverPort)
	{
		this.serverName = new uqlly(serverName);
		socket.Connect(serverName, serverPort);
	}

	public void Shutdown(SocketShutdown how)
	{
		ShutdownAsync(how).Wait();
	}

	public void Close()
	{
		try
		{
			// If a session was ever created it is disposed instead of closing the socket directly;
			// the socket is closed only when none exists.
			DetachSession();
			if (currentSession.wopni)
			{
				((IDisposable)currentSession.zqxrh()).Dispose();
			}
			else
			{
				socket.Close();
			}
			if (ownsSharedContext)
			{
				sharedContext.Close();
			}
		}
		catch (Tls13Exception ex)
		{
			throw rgezs.pmheg(ex);
		}
	}

	public string qzxrj
	{
		get
		{
			// An unset server name reads as an empty string, and setting null or empty clears it.
			if (!serverName.xtgar)
			{
				return string.Empty;
			}
			return serverName.gzloi;
		}
		set
		{
			if (string.IsNullOrEmpty(value))
			{
				serverName = default(uqlly);
			}
			else
			{
				serverName = new uqlly(value);
			}
		}
	}

	public void Dispose()
	{
		Close();
	}

	public EndPoint uvjvc(lhgvg listener)
	{
		throw new NotSupportedException(global::gp.he(51207));
	}

	public lhgvg adtdo()
	{
		throw new NotSupportedException(global::gp.he(51207));
	}

	public Socket yyzgo
	{
		get
		{
			// Null when cukgr finds no underlying System.Net.Sockets.Socket.
			cukgr.noufr info = cukgr.issyu(socket);
			krgyz<Socket> underlying = info.bgnzd;
			return underlying.vowcn(null);
		}
	}

	public int Timeout
	{
		get
		{
			return timeouts.bljga;
		}
		set
		{
			// The updated djdrl value is pushed to the wrapped socket right away.
			timeouts.yeknf(value);
			socket.Timeout = timeouts.djdrl;
		}
	}

	public int ovavs
	{
		get
		{
			return timeouts.bljga;
		}
		set
		{
			timeouts.tmhhe(value);
			// Applied as ReceiveTimeout on the underlying Socket when one exists, else as the
			// wrapper's general Timeout; elcuf does the same with SendTimeout and xtaxd.
			cukgr.noufr info = cukgr.issyu(socket);
			krgyz<Socket> underlying = info.bgnzd;
			if (underlying.wopni)
			{
				underlying.zqxrh().ReceiveTimeout = timeouts.djdrl;
				return;
			}
			socket.Timeout = timeouts.djdrl;
		}
	}

	public int elcuf
	{
		get
		{
			return timeouts.upqso;
		}
		set
		{
			timeouts.vfgtc(value);
			cukgr.noufr info = cukgr.issyu(socket);
			krgyz<Socket> underlying = info.bgnzd;
			if (underlying.wopni)
			{
				underlying.zqxrh().SendTimeout = timeouts.xtaxd;
				return;
			}
			socket.Timeout = timeouts.xtaxd;
		}
	}

	public EndPoint RemoteEndPoint => socket.RemoteEndPoint;

	public EndPoint LocalEndPoint => socket.LocalEndPoint;

	public twwfz rqgpl => new twwfz(socket);

	public bool Connected => socket.Connected;

	public uurjx przfn
	{
		get
		{
			try
			{
				// The session properties below read sessionOptions through the same svjft step on
				// uizld, then map further; if the chain yields nothing they return null.
				krgyz<uurjx> result = rwzdf.tmeyh<lzaya, uurjx>(rwzdf.tmeyh<pfjpa, lzaya>(rwzdf.svjft<pfjpa>(sessionOptions, (pfjpa options) => options.uizld), (pfjpa options) => options.gtqkx), (lzaya certificate) => new uurjx(certificate));
				return result.vowcn(null);
			}
			catch (Tls13Exception ex)
			{
				throw rgezs.pmheg(ex);
			}
		}
	}

	public thhxc swkvg
	{
		get
		{
			try
			{
				// sessionOptions is empty until CreateHandshakeDescriptor assigns it, so before
				// negotiation this returns sxgiy.
				if (sessionOptions.ufeas)
				{
					return thhxc.sxgiy;
				}
				krgyz<thhxc> result = rwzdf.epkeb<thhxc>(rwzdf.tmeyh<pfjpa, krgyz<thhxc>>(rwzdf.svjft<pfjpa>(sessionOptions, (pfjpa options) => options.uizld), (pfjpa options) => options.hylju));
				return result.vowcn(null);
			}
			catch (Tls13Exception ex)
			{
				throw rgezs.pmheg(ex);
			}
		}
	}

	public byte[] cvilm()
	{
		byte[] result;
		try
		{
			// Returns null when the connection end has the numeric value 1 or no session options
			// exist yet.
			if ((int)ryjwk.itxch == 1)
			{
				result = null;
			}
			else if (sessionOptions.ufeas)
			{
				result = null;
			}
			else
			{
				krgyz<byte[]> data = rwzdf.tmeyh<pfjpa, byte[]>(rwzdf.svjft<pfjpa>(sessionOptions, (pfjpa options) => options.uizld), (pfjpa options) => options.vrmip.qcvmh());
				result = data.vowcn(null);
			}
		}
		catch (Tls13Exception ex)
		{
			throw rgezs.pmheg(ex);
		}
		return result;
	}

	public string lddmc
	{
		get
		{
			try
			{
				// An empty jomao is turned into null, so callers see null instead of an empty
				// string.
				krgyz<string> result = rwzdf.tmeyh<pfjpa, string>(rwzdf.svjft<pfjpa>(sessionOptions, (pfjpa options) => options.uizld), (pfjpa options) => (!string.IsNullOrEmpty(options.jomao)) ? options.jomao : null);
				return result.rfneu(() => null);
			}
			catch (Tls13Exception ex)
			{
				throw rgezs.pmheg(ex);
			}
		}
	}

	public oclel ztgnh
	{
		get
		{
			try
			{
				krgyz<oclel> result = rwzdf.epkeb<oclel>(rwzdf.tmeyh<pfjpa, krgyz<oclel>>(rwzdf.svjft<pfjpa>(sessionOptions, (pfjpa options) => options.uizld), (pfjpa options) => rwzdf.epkeb<oclel>(rwzdf.tmeyh<mwcgz, krgyz<oclel>>(options.gzsva, (mwcgz state) => state.fxjhc))));
				return result.vowcn(null);
			}
			catch (Tls13Exception ex)
			{
				throw rgezs.pmheg(ex);
			}
		}
	}

	public oclel lisyj
	{
		get
		{
			try
			{
				krgyz<oclel> result = rwzdf.epkeb<oclel>(rwzdf.tmeyh<pfjpa, krgyz<oclel>>(rwzdf.svjft<pfjpa>(sessionOptions, (pfjpa options) => options.uizld), (pfjpa options) => rwzdf.epkeb<oclel>(rwzdf.tmeyh<mwcgz, krgyz<oclel>>(options.gzsva, (mwcgz state) => state.ziypc))));
				return result.vowcn(null);
			}
			catch (Tls13Exception ex)
			{
				throw rgezs.pmheg(ex);
			}
		}
	}

	public bool lgyzl => activeSession.wopni;

	public TlsConnectionEnd pztpp => ryjwk.itxch;

	public wbnkd yvjtf => wbnkd.ajjuo;

	public pkoeo ryjwk
	{
		get
		{
			return parameters;
		}
		set
		{
			// Parameters cannot be replaced once the current set has zenfh; null becomes a fresh
			// pkoeo.
			if (parameters != null && parameters.zenfh)
			{
				throw new InvalidOperationException(global::gp.he(51781));
			}
			if (value == null)
			{
				value = new pkoeo();
			}
			parameters = (value.zenfh ? value.jptwx() : value);
		}
	}

	public lppqo zeuuq
	{
		get
		{
			return hooks;
		}
		set
		{
			hooks = value;
		}
	}

	public emphy fzcij => throw new NotSupportedException();

	public int zossp
	{
		get
		{
			try
			{
				return GetAvailable();
			}
			catch (Tls13Exception ex)
			{
				throw rgezs.pmheg(ex);
			}
		}
	}

	public string kfohv => null;

	public bool taint(int microSeconds)
	{
		return Poll(microSeconds, iasyd.lfphy);
	}

	private void SetServerNameFromEndPoint(EndPoint endPoint)
	{
		IPEndPoint ipEndPoint = endPoint as IPEndPoint;
		if (ipEndPoint == null || ipEndPoint.Address == null)
		{
			serverName = default(uqlly);
		}
		else
		{
			serverName = new uqlly(ipEndPoint.Address.ToString());
		}
	}

	private saiiq CreateHandshakeDescriptor()
	{
		// The new msxul becomes sessionOptions here, so session properties and NegotiateAsync's
		// exoeg assignment rely on this method having run.
		msxul options = new msxul();
		options.eteeh = sharedContext.mzikz;
		sessionOptions = options;
		pkoeo.omypy versions = parameters.topql();
		pkoeo.anlzy suites = parameters.dqpfs();
		grzng<wcift> cipherSuites = suites.vjlvh;
		// Negotiation fails with rgezs before any handshake object exists when no cipher suites or
		// no groups are configured.
		if (cipherSuites.kmqvk)
		{
			throw new rgezs((xyjpo)2, qgxwh.cfoma, global::gp.he(89836), null);
		}
		grzng<xdidz> groups = parameters.nbsry().vcbyk;
		if (groups.kmqvk)
		{
			throw new rgezs((xyjpo)2, qgxwh.cfoma, global::gp.he(55114), null);
		}
		vtjyj<yyybm> signatures = ydofp.poixl(parameters);
		// Local certificates come from ujtpk only when it is set and kbaak holds; otherwise the
		// list is empty.
		vtjyj<lzaya> certificates = ((parameters.ujtpk == null || !parameters.ujtpk.kbaak) ? itbpu.tkvce<lzaya>() : (vtjyj<lzaya>)parameters.ujtpk.jcznd.zqxrh());
		bkhek validator = new bkhek(sharedContext, parameters);
		ipouu provider = new ipouu(parameters);
		saiiq descriptor = new saiiq(versions.ggous, versions.bwvbo, suites.liaob, suites.iwuka, groups);
		descriptor.sdcoh = signatures;
		descriptor.uowjz = (string.IsNullOrEmpty(parameters.rodjx) ? serverName : new uqlly(parameters.rodjx));
		descriptor.hhhif = parameters;
		descriptor.vatat = true;
		descriptor.vknsl = certificates;
		descriptor.mnxth = parameters.wbhmo();
		descriptor.vkzso = parameters.uzsfg;
		// One bkhek instance fills both the cvhyg and ffwyn slots.
		descriptor.lvklr.cvhyg = validator;
		descriptor.lvklr.ffwyn = validator;
		descriptor.lvklr.knvgk = provider;
		descriptor.lvklr.grvto = sessionOptions;
		return descriptor;
	}

	private void DetachSession()
	{
		// Clearing the probe target stops GetAvailable from reporting data from the detached
		// session.
		activeSession = krgyz<oxvvr>.snfsr;
		if (dataProbe != null)
		{
			dataProbe.wrlvj = null;
		}
	}

	private abdis GetAsyncSocket()
	{
		// Only the asynchronous connect methods need abdis; without it they throw
		// NotSupportedException.
		if (asyncSocket == null)
		{
			throw new NotSupportedException(global::gp.he(51740));
		}
		return asyncSocket;
	}

	private int GetAvailable()
	{
		Task<int> task = dataProbe.jdkju();
		bakru.cxkkx(task);
		return task.Result;
	}

	public cahlb ukytc()
	{
		try
		{
			cahlb state = miozk.ajanq(socket);
			// Reports 1 when miozk reports state 1 for the socket or decrypted data is waiting;
			// otherwise 0.
			int result = (((int)state == 1 || HasAvailableData()) ? 1 : 0);
			return (cahlb)result;
		}
		catch (Tls13Exception ex)
		{
			throw rgezs.pmheg(ex);
		}
	}

	private bool HasAvailableData()
	{
		return GetAvailable() > 0;
	}

	public IAsyncResult lxjhw(EndPoint remoteEP, AsyncCallback callback, object state)
	{
		// Sets the server name before the connect starts, as the synchronous Connect does.
		SetServerNameFromEndPoint(remoteEP);
		return GetAsyncSocket().lxjhw(remoteEP, callback, state);
	}

	public IAsyncResult bsbbj(string serverName, int serverPort, AsyncCallback callback, object state)
	{
		this.serverName = new uqlly(serverName);
		return GetAsyncSocket().bsbbj(serverName, serverPort, callback, state);
	}

	public void vstta(IAsyncResult asyncResult)
	{
		GetAsyncSocket();
		asyncSocket.vstta(asyncResult);
	}

	public IAsyncResult ojmsd(lhgvg listener, AsyncCallback callback, object state)
	{
		throw new NotSupportedException(global::gp.he(51207));
	}

	public EndPoint hvqtv(IAsyncResult asyncResult)
	{
		throw new NotSupportedException(global::gp.he(51207));
	}

	public IAsyncResult olwbd(AsyncCallback callback, object state)
	{
		throw new NotSupportedException(global::gp.he(51207));
	}

	public lhgvg blkfw(IAsyncResult asyncResult)
	{
		throw new NotSupportedException(global::gp.he(51207));
	}

	public IAsyncResult ladjt(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
	{
		grzng<byte> segment = bijxv.qrniu(buffer, offset, size);
		try
		{
			// Without a session the inner-channel send is bounded by Timeout milliseconds; a
			// session send gets no extra bound here.
			Task task = (activeSession.wopni ? ((ltoor)activeSession.zqxrh()).ltgxy((ArraySegment<byte>)segment) : ((ltoor)innerChannel).ltgxy((ArraySegment<byte>)segment).WaitAsync(TimeSpan.FromMilliseconds(Timeout)));
			return nngqc.mmltg(callback, state, task);
		}
		catch (Tls13Exception ex)
		{
			throw rgezs.pmheg(ex);
		}
	}

	public int aksgk(IAsyncResult asyncResult)
	{
		try
		{
			return nngqc.lpveh<int>(asyncResult);
		}
		catch (Tls13Exception ex)
		{
			throw rgezs.pmheg(ex);
		}
	}

	public IAsyncResult bhhfc(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
	{
		grzng<byte> segment = bijxv.qrniu(buffer, offset, size);
		try
		{
			// This begin-receive goes directly to the session or channel and does not check
			// receiveShutdown, endOfStream or pendingRead, unlike StartReceive.
			Task task = (activeSession.wopni ? ((fnztm)activeSession.zqxrh()).eizmr((ArraySegment<byte>)segment) : ((fnztm)innerChannel).eizmr((ArraySegment<byte>)segment).WaitAsync(TimeSpan.FromMilliseconds(Timeout)));
			return nngqc.mmltg(callback, state, task);
		}
		catch (Tls13Exception ex)
		{
			throw rgezs.pmheg(ex);
		}
	}

	public int pmnvn(IAsyncResult asyncResult)
	{
		try
		{
			return nngqc.lpveh<int>(asyncResult);
		}
		catch (Tls13Exception ex)
		{
			throw rgezs.pmheg(ex);
		}
	}

	public IAsyncResult wlhkf(AsyncCallback callback, object state)
	{
		Task task = anurq();
		return nngqc.mmltg(callback, state, task);
	}

	public void wepfg(IAsyncResult asyncResult)
	{
		nngqc.lwzxh(asyncResult);
	}

	public async Task anurq()
	{
		await NegotiateAsync().ConfigureAwait(false);
	}

	public Task<nhffi<srecq>> rbusu()
	{
		return NegotiateAsync();
	}

	public Task xfrvs()
	{
		if (activeSession.ufeas)
		{
			throw new InvalidOperationException(global::gp.he(89792));
		}
		try
		{
			return activeSession.zqxrh().nmygx();
		}
		catch (Tls13Exception ex)
		{
			throw rgezs.pmheg(ex);
		}
		catch (ObjectDisposedException)
		{
			throw new OperationCanceledException();
		}
	}

	public Task<int> eizmr(ArraySegment<byte> buffer)
	{
		return StartReceive(buffer.Array, buffer.Offset, buffer.Count);
	}

	public async Task<int> ltgxy(ArraySegment<byte> buffer)
	{
		try
		{
			return await SendAsyncCore(buffer.Array, buffer.Offset, buffer.Count).ConfigureAwait(false);
		}
		catch (Tls13Exception ex)
		{
			throw rgezs.pmheg(ex);
		}
		catch (ObjectDisposedException)
		{
			throw new OperationCanceledException();
		}
	}

	public async Task xcifa()
	{
		try
		{
			await ShutdownAsync(SocketShutdown.Send).ConfigureAwait(false);
		}
		catch (Tls13Exception ex)
		{
			throw rgezs.pmheg(ex);
		}
	}

	private async Task<nhffi<srecq>> NegotiateAsync()
	{
		// Negotiation proceeds only when negotiationStarted.sifee() returns true, so a second call
		// is refused with InvalidOperationException.
		if (!negotiationStarted.sifee())
		{
			throw new InvalidOperationException(global::gp.he(51649));
		}
		// Works on the aqqey() result, so xbnqv and the descriptor see that set rather than the
		// one the caller assigned.
		parameters = parameters.aqqey();
		parameters.xbnqv();
		saiiq descriptor = CreateHandshakeDescriptor();
		gynvb config = new gynvb((ryjwk.itxch == TlsConnectionEnd.Client) ? nbvjl.yhojs : nbvjl.bvfbx, timeouts, ydofp.poixl(parameters), descriptor.lvklr);
		gkudl handshake = new gkudl(innerChannel, transportContext, logger, config);
		// Probe and sessions point at the handshake before it is awaited, so reads, polls and
		// sends made meanwhile go through it.
		dataProbe.wrlvj = handshake;
		currentSession = (activeSession = handshake);
		sessionOptions.zqxrh().exoeg = handshake.epqvr;
		nhffi<srecq> result = await handshake.tcchd(descriptor).ConfigureAwait(false);
		if (result.qnlhh)
		{
			// The cipher information is logged only when the result has qnlhh set.
			dulks.hdjwl(logger, jvmqm.kdqla, global::gp.he(55376), global::gp.he(52198), swkvg);
		}
		return result;
	}

	private Task<int> StartReceive(byte[] buffer, int offset, int size)
	{
		grzng<byte> segment = bijxv.qrniu(buffer, offset, size);
		// A receive shutdown makes every later receive throw; a seen end of stream returns
		// rlpyr.pgzja without touching the socket.
		if (receiveShutdown.fixqq)
		{
			throw new rgezs(global::gp.he(89722));
		}
		if (endOfStream.fixqq)
		{
			return rlpyr.pgzja;
		}
		return ReadAsync(buffer, offset, size, segment);
	}

	private async Task<int> ReadAsync(byte[] buffer, int offset, int size, grzng<byte> segment)
	{
		try
		{
			if (pendingRead != null)
			{
				if (!pendingRead.IsCompleted)
				{
					// A pending read from Poll is awaited, bounded by timeouts.hahsy when still
					// running, and its value is discarded before the real read.
					await pendingRead.WaitAsync(timeouts.hahsy).ConfigureAwait(false);
				}
				else
				{
					await pendingRead.ConfigureAwait(false);
				}
				pendingRead = null;
			}
			// Without a session the socket's blocking Receive runs inline and its result is
			// wrapped as a task.
			int result = await (activeSession.wopni ? ((fnztm)activeSession.zqxrh()).eizmr((ArraySegment<byte>)segment) : bakru.gsndt(socket.Receive(buffer, offset, size, SocketFlags.None))).ConfigureAwait(false);
			// Zero bytes sets endOfStream, so later receives return through the end-of-stream path
			// in StartReceive.
			if (result == 0)
			{
				endOfStream.sifee();
			}
			return result;
		}
		catch (Tls13Exception ex)
		{
			throw rgezs.pmheg(ex);
		}
		catch (ObjectDisposedException)
		{
			throw new OperationCanceledException();
		}
	}

	private Task<int> SendAsyncCore(byte[] buffer, int offset, int size)
	{
		grzng<byte> segment = bijxv.qrniu(buffer, offset, size);
		if (!activeSession.wopni)
		{
			// Same split as the begin-send: only the plain-channel path is bounded by Timeout.
			return ((ltoor)innerChannel).ltgxy((ArraySegment<byte>)segment).WaitAsync(TimeSpan.FromMilliseconds(Timeout));
		}
		return ((ltoor)activeSession.zqxrh()).ltgxy((ArraySegment<byte>)segment);
	}

	private async Task ShutdownAsync(SocketShutdown how)
	{
		try
		{
			// Shutting down receive only sets the local flag and sends nothing to the peer.
			if (how == SocketShutdown.Receive)
			{
				receiveShutdown.sifee();
			}
			else if (activeSession.wopni)
			{
				// With a session, Send and Both shut down through the session; otherwise
				// socket.Shutdown runs inside lwknm.lgony.
				await ((ltoor)activeSession.zqxrh()).xcifa().ConfigureAwait(false);
			}
			else
			{
				lwknm.lgony(() => socket.Shutdown(how));
			}
		}
		finally
		{
			// In finally, so Both blocks further receives even when the send-side shutdown throws.
			if (how == SocketShutdown.Both)
			{
				receiveShutdown.sifee();
			}
		}
	}

	public async ValueTask DisposeAsync()
	{
		try
		{
			// Mirrors Close: the session is disposed asynchronously if one exists, otherwise the
			// socket is closed, and an owned context is released through pluff.
			DetachSession();
			if (currentSession.wopni)
			{
				await ((IAsyncDisposable)currentSession.zqxrh()).DisposeAsync().ConfigureAwait(false);
			}
			else
			{
				socket.Close();
			}
			if (ownsSharedContext)
			{
				await sharedContext.pluff().ConfigureAwait(false);
			}
		}
		catch (Tls13Exception ex)
		{
			throw rgezs.pmheg(ex);
		}
	}

	public yjiqd taozb(huukw request)
	{
		if (request == null)
		{
			throw new ArgumentNullException(global::gp.he(51700));
		}
		zwldc kind = request.hwunh;
		// Falls back to yjiqd.fxryx(request) before negotiation, for kinds other than ttjee, or
		// when ztgnh or its ahoxv is null.
		if (!lgyzl)
		{
			return yjiqd.fxryx(request);
		}
		if (kind != zwldc.ttjee)
		{
			return yjiqd.fxryx(request);
		}
		oclel info = ztgnh;
		if (info == null || info.ahoxv == null)
		{
			return yjiqd.fxryx(request);
		}
		// The binding is built from huukw.ytmhw rather than from the request passed in.
		return info.ahoxv.pqfrm(huukw.ytmhw);
	}

	public bool peusv(huukw request)
	{
		if (request == null)
		{
			throw new ArgumentNullException(global::gp.he(51700));
		}
		if (!lgyzl)
		{
			return false;
		}
		// After a session exists, only kinds in supportedBindings report true.
		return supportedBindings.jurka(request.hwunh);
	}

	public yjiqd womao(zwldc kind)
	{
		// Wraps the kind with huukw.ldznn and reuses the request-based overload, so both entry
		// points share its null and session checks; xbjqb does the same for peusv.
		return taozb(huukw.ldznn(kind));
	}

	public bool xbjqb(zwldc kind)
	{
		return peusv(huukw.ldznn(kind));
	}
}
