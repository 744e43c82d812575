/*
 * Wraps a transport socket (utbsj) in a TLS layer and forwards socket, stream, negotiation and
 * accept calls to whichever network stream object is currently stored in the stream field.
 * Construction builds one shared channel and starts with a kucdz or an iozbn core, depending on
 * the ssl flag. Negotiation validates the security options and picks a core: a new toinh, the
 * kucdz or the iozbn. It then runs the handshake, switching from toinh to kucdz when a
 * Tls13DowngradeRequiredException arrives. Most public members first reject use after disposal,
 * hold separate guards for sends and receives, and turn TaskCanceledException into srfco through
 * srfco.dugcx. Closing closes the active core and then any spare core that is not active.
 */
using Rebex;
using Rebex.Net;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.Compatibility;
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace tvxml;

/// <include file='XmlDoc.xml' path='doc/members[@name="tlssocket"]/TlsSocket/*'/>
public class fjrvq : utbsj, shveo, nlves, sfvgb, upgvv, xxsfo, IDisposable, IAsyncDisposable, upzhh, fbbvn {
	/// <summary>
	/// SelectStream throws this when negotiateOnceGuard is already taken, so a second negotiation
	/// on the same instance fails before the active core is touched.
	/// </summary>
	private const string NegotiateOnceMessage = "Negotiate method must be called only once.";
	/// <summary>
	/// The channel factory lambda in CreateChannel throws this after closing the socket, when the
	/// check on gwcjs.gdhee's result fails.
	/// </summary>
	private const string ChannelUnavailableMessage = "Cannot convert ISocket/ProxySocket to the IChannel, because instance of the system .NET socket is not available.";

	/// <summary>
	/// Spare iozbn core. It is set when ssl is false or when SelectStream takes the classic branch;
	/// the other two branches of SelectStream dispose it and set it to null.
	/// </summary>
	private iozbn classicStream;
	/// <summary>
	/// The kucdz core. The TLS 1.3 branch of SelectStream keeps or creates it because
	/// AcceptDowngrade installs it when the peer asks for an older version.
	/// </summary>
	private kucdz legacyStream;
	/// <summary>
	/// Built once by CreateChannel and passed to every core created later (kucdz, iozbn and the
	/// qrlae inside toinh), so all cores attach to the same transport.
	/// </summary>
	private readonly sfvgb channel;
	private readonly utbsj baseSocket;
	/// <summary>
	/// The ssl constructor argument. SelectStream uses it to pick the kucdz core when zujep returns
	/// false.
	/// </summary>
	private readonly bool useLegacyCore;
	private bool disposed;
	/// <summary>
	/// Taken in the constructor. It is released only around closing the active core in cpmms and
	/// vibdp, and the channel factory lambda tests it through zohkf.
	/// </summary>
	private readonly gnmbi closeGuard;
	/// <summary>
	/// Taken by SelectStream so that an instance allows only one core selection.
	/// </summary>
	private readonly gnmbi negotiateOnceGuard;
	private readonly reanl entryNodesFactory;
	private readonly ljuog logger;
	/// <summary>
	/// The active core. Every forwarding member reads this field; after construction only
	/// InstallNewNetStream replaces it.
	/// </summary>
	private augpd stream;
	/// <summary>
	/// Comes from the static counter. It is also the hash code, is passed to the logger, and forms
	/// part of the ToString name.
	/// </summary>
	private readonly int instanceId;
	private readonly string instanceName;
	/// <summary>
	/// Passed to iozbn cores through bubyw. bwall also sets it while NegotiateCoreAsync starts.
	/// </summary>
	private readonly gnmbi handshakeGuard;
	/// <summary>
	/// Shared by all instances and raised with Interlocked.Increment, so concurrent constructors
	/// still get distinct ids, starting at 1.
	/// </summary>
	private static int instanceCounter;
	/// <summary>
	/// Receives and sends have separate guards, so one receive and one send may run at once, but a
	/// second concurrent receive or a second concurrent send is rejected.
	/// </summary>
	private readonly gnmbi receiveGuard;
	private readonly gnmbi sendGuard;
	/// <summary>
	/// TLS 1.3 display name used in the log line that AcceptDowngrade writes.
	/// </summary>
	private readonly string tls13VersionName = aembq.erzbu(tdlxc.qzmsg);
	/// <summary>
	/// Shared by all instances and returned by phpfx. Each veotz call on it builds a new detached
	/// instance through trsvo.
	/// </summary>
	private static readonly elopt emptyFactory = new EmptySocketFactory();

	/// <summary>
	/// Initializes a new instance of the <see cref="TlsSocket"/> class, using given socket as the transport layer.
	/// </summary>
	public fjrvq(utbsj socket) : this(socket, zbqdz.oevbc, xchrn.mipzx) {
		// Runs after the chained constructor has built the active core, so it replaces umrgt on
		// that core's security options with oktxg.kygam.
		cjhle.umrgt = oktxg.kygam;
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="TlsSocket"/> class, using given socket as the transport layer.
	/// </summary>
	internal fjrvq(utbsj socket, bool ssl, reanl tls13EntryNodesFactory) {
		// Both arguments are checked before the counter is raised, so a rejected call does not use
		// up an id.
		kqosd.gpycv(socket, "socket");
		kqosd.gpycv(tls13EntryNodesFactory, "tls13EntryNodesFactory");

		instanceId = Interlocked.Increment(ref instanceCounter);
		// The name is formatted from the runtime type name, so derived classes show their own name
		// followed by the id.
		instanceName = shyef.ycwsu("{0}({1})", GetType().Name, instanceId);
		baseSocket = socket;
		useLegacyCore = ssl;
		entryNodesFactory = tls13EntryNodesFactory;
		disposed = false;

		// The close guard starts taken. cpmms and vibdp release it only while they close the
		// active core.
		closeGuard = new gnmbi();
		closeGuard.uhscs();
		negotiateOnceGuard = new gnmbi();
		handshakeGuard = new gnmbi();

		// The channel exists before either core is created, so the initial core and any core
		// created later share it.
		channel = CreateChannel(socket, closeGuard);

		// ssl picks the initial core: kucdz when true, iozbn otherwise. SelectStream may still
		// replace it during negotiation.
		if (ssl) {
			legacyStream = new kucdz(socket) { caldh = this };
			legacyStream.hshyn(channel);

			stream = legacyStream;
			logger = new ljuog(GetType(), instanceId, null);
		}
		else {
			classicStream = new iozbn(socket) { nqkuk = this };
			classicStream.uswhf(channel);

			stream = classicStream;
			logger = new ljuog(GetType(), instanceId, null);
			// Only iozbn cores get the handshake guard, the same as in CreateClassicStream.
			classicStream.bubyw(handshakeGuard);
		}

		// The logger goes to whichever core was created. SetupNewStream copies it (fvndd) when a
		// different core is installed.
		stream.fvndd = logger;
		receiveGuard = new gnmbi();
		sendGuard = new gnmbi();
	}

	/// <summary>
	/// Object associated with this instance.
	/// </summary>
	public object mlzut { get; set; }

	/// <include file='XmlDoc.xml' path='doc/members[@name="socket"]/GetSocket/*'/>
	public ufkch obmoj() {
		// Like most members here: throw ObjectDisposedException after disposal, forward to the
		// active core, and turn TaskCanceledException into srfco with srfco.dugcx.
		dhtpn();

		try {
			return stream.obmoj();
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="socket"]/Poll/*'/>
	public bool Poll(int microSeconds, pxrsx mode) {
		dhtpn();

		try {
			return stream.Poll(microSeconds, mode);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="stream"]/Send.b.xml' />
	public int bvfin(byte[] buffer) {
		dhtpn();
		kqosd.gpycv(buffer, "buffer");

		// The code treats a false result from uhscs as another send holding the guard. The finally
		// block releases the guard even when the core throws.
		if (!sendGuard.uhscs())
			throw new InvalidOperationException("Another Send operation is in progress.");

		try {
			return stream.xyyzc(buffer);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
		finally {
			sendGuard.qgxjh();
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="socket"]/Send.bf.xml' />
	public int tgsql(byte[] buffer, SocketFlags socketFlags) {
		dhtpn();
		kqosd.gpycv(buffer, "buffer");

		if (!sendGuard.uhscs())
			throw new InvalidOperationException("Another Send operation is in progress.");

		try {
			return stream.dxvxd(buffer, socketFlags);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
		finally {
			sendGuard.qgxjh();
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="socket"]/Send.bof.xml' />
	public int xwvko(byte[] buffer, int size, SocketFlags socketFlags) {
		dhtpn();
		// This overload has no offset parameter, so the range is validated as starting at offset
		// 0.
		kqosd.zzrll(buffer, "buffer", 0, "offset", size, "size");

		if (!sendGuard.uhscs())
			throw new InvalidOperationException("Another Send operation is in progress.");

		try {
			return stream.mpssj(buffer, size, socketFlags);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
		finally {
			sendGuard.qgxjh();
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="stream"]/Send.bos.xml' />
	public int zrjwk(byte[] buffer, int offset, int size) {
		dhtpn();
		kqosd.zzrll(buffer, "buffer", offset, "offset", size, "size");

		if (!sendGuard.uhscs())
			throw new InvalidOperationException("Another Send operation is in progress.");

		try {
			return stream.zrjwk(buffer, offset, size);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
		finally {
			sendGuard.qgxjh();
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="stream"]/Send.b.xml' />
	public int grfkf(ArraySegment<byte> buffer) {
		dhtpn();
		kqosd.dyste(buffer, "buffer");

		if (!sendGuard.uhscs())
			throw new InvalidOperationException("Another Send operation is in progress.");

		try {
			return stream.hfpvm(buffer);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
		finally {
			sendGuard.qgxjh();
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="stream"]/Receive.b.xml' />
	public int ejggi(byte[] buffer) {
		dhtpn();
		kqosd.gpycv(buffer, "buffer");

		// Same pattern as the sends, but on the receive guard, so a receive can overlap a send yet
		// not another receive.
		if (!receiveGuard.uhscs())
			throw new InvalidOperationException("Another Receive operation is in progress.");

		try {
			return stream.gpfvn(buffer);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
		finally {
			receiveGuard.qgxjh();
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="stream"]/Receive.bs.xml' />
	public int ewxuc(byte[] buffer, SocketFlags socketFlags) {
		dhtpn();
		kqosd.gpycv(buffer, "buffer");

		if (!receiveGuard.uhscs())
			throw new InvalidOperationException("Another Receive operation is in progress.");

		try {
			return stream.oadpg(buffer, socketFlags);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
		finally {
			receiveGuard.qgxjh();
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="stream"]/Receive.bos.xml' />
	public int knuba(byte[] buffer, int size, SocketFlags socketFlags) {
		dhtpn();
		kqosd.zzrll(buffer, "buffer", 0, "offset", size, "size");

		if (!receiveGuard.uhscs())
			throw new InvalidOperationException("Another Receive operation is in progress.");

		try {
			return stream.aytae(buffer, size, socketFlags);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
		finally {
			receiveGuard.qgxjh();
		}
	}

	/// <summary>
	/// Explicit shveo member: polls the active core with the given microsecond timeout and mode
	/// pxrsx.torsh.
	/// </summary>
	bool shveo.acioy(int microSeconds) {
		dhtpn();

		try {
			return stream.Poll(microSeconds, pxrsx.torsh);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="stream"]/Receive.bos.xml' />
	public int bidrw(byte[] buffer, int offset, int size) {
		dhtpn();
		kqosd.zzrll(buffer, "buffer", offset, "offset", size, "size");

		if (!receiveGuard.uhscs())
			throw new InvalidOperationException("Another Receive operation is in progress.");

		try {
			return stream.bidrw(buffer, offset, size);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
		finally {
			receiveGuard.qgxjh();
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="stream"]/Receive.b.xml' />
	public int bewep(ArraySegment<byte> buffer) {
		dhtpn();
		kqosd.dyste(buffer, "buffer");

		if (!receiveGuard.uhscs())
			throw new InvalidOperationException("Another Receive operation is in progress.");

		try {
			return stream.rpwzj(buffer);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
		finally {
			receiveGuard.qgxjh();
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="socket"]/Negotiate/*'/>
	/// <exception cref="ObjectDisposedException">Thrown in case the socket has been closed.</exception>
	public void tdumr() {
		// Options are validated before SelectStream takes the one-time guard, so a rejected
		// configuration can be corrected and negotiation tried again. Only then is the core chosen
		// and the handshake run synchronously.
		dhtpn();

		try {
			uqqyo(false);
			SelectStream();
			Handshake();
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
	}

	/// <exception cref="ObjectDisposedException">Thrown in case the socket has been closed.</exception>
	public void taara() {
		dhtpn();

		try {
			// Validates with renegotiating set to true, clears the xzqsw hint that AcceptDowngrade
			// stores after a downgrade, and has the current core renegotiate without choosing a
			// new core.
			uqqyo(true);
			stream.tyybu.xzqsw = null;
			stream.fzsuj();
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
	}

	/// <summary>
	/// Checks requested security options and if some inconsistency is found, announces it back up as the API misuse.
	/// </summary>
	internal virtual void uqqyo(bool renegotiating) {
		try {
			// gwzgy supplies the value that vihfn.raobk checks; a ukibv thrown there is rethrown
			// as srfco with the same message.
			vihfn.raobk(gwzgy());
		}
		catch (ukibv ex) {
			throw new srfco(ex.Message);
		}

		// Options are read from the active core, so values set through cjhle before negotiation
		// are the ones checked here.
		aqesf securityOptions = stream.tyybu;

		// Allow using SSL 3.0 protocol only if explicitly enabled.
		if ((securityOptions.umrgt & oktxg.ayedq) != 0 && !securityOptions.amlbi)
			throw new srfco("SSL 3.0 has been deprecated by RFC 7568 and is prohibited by default. Use SslAllowDeprecatedVersions setting to override this.");

		// The factory methods below set zphwe to true, so instances they create pass this check
		// even when the xdlym bit is set in umrgt.
		if ((securityOptions.umrgt & oktxg.xdlym) != 0 && !securityOptions.zphwe)
			throw new srfco("TlsSocket does not support TLS 1.3. Use TlsClientSocket or TlsServerSocket instead.");
	}

	/// <summary>
	/// Virtual, so a derived type can change the value that uqqyo passes to vihfn.raobk.
	/// </summary>
	internal virtual ndpfw gwzgy() {
		return timzl.glsgm();
	}

	public void uupoi() {
		dhtpn();

		try {
			stream.podae();
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
	}

	public void Connect(EndPoint remoteEP) {
		dhtpn();

		try {
			xjfrb(remoteEP);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
	}

	/// <summary>
	/// Virtual hook behind Connect(EndPoint). It checks disposal and a null endpoint, then has the
	/// active core connect.
	/// </summary>
	internal virtual void xjfrb(EndPoint remoteEP) {
		dhtpn();
		kqosd.gpycv(remoteEP, "remoteEP");
		stream.Connect(remoteEP);
	}

	/// <summary>
	/// The disposal check runs inside vigjl. This outer try repeats the same TaskCanceledException
	/// conversion.
	/// </summary>
	public void Connect(string serverName, int serverPort) {
		try {
			vigjl(serverName, serverPort);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
	}

	internal virtual void vigjl(string serverName, int serverPort) {
		dhtpn();

		try {
			// The server name and port are checked by kqosd before the active core connects.
			kqosd.kxxzn(serverName, "serverName");
			kqosd.yynhu(serverPort, "serverPort");
			stream.Connect(serverName, serverPort);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
	}

	public int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags) {
		dhtpn();
		kqosd.zzrll(buffer, "buffer", offset, "offset", size, "size");

		if (!sendGuard.uhscs())
			throw new InvalidOperationException("Another Send operation is in progress.");

		try {
			return stream.Send(buffer, offset, size, socketFlags);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
		finally {
			sendGuard.qgxjh();
		}
	}

	public int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags) {
		dhtpn();
		kqosd.zzrll(buffer, "buffer", offset, "offset", size, "size");

		if (!receiveGuard.uhscs())
			throw new InvalidOperationException("Another Receive operation is in progress.");

		try {
			return stream.Receive(buffer, offset, size, socketFlags);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
		finally {
			receiveGuard.qgxjh();
		}
	}

	/// <summary>
	/// Obsolete with error set to true, so code that calls it does not compile; the body only
	/// returns null.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	[Obsolete("This method is no longer supported and will be removed.", true)]
	public object fjhey(object value) {
		return null;
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="base_network_stream"]/Shutdown.b.elements.xml' />
	public void Shutdown(SocketShutdown how) {
		dhtpn();

		try {
			stream.Shutdown(how);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="iclosable"]/Close/*' />
	public void Close() {
		// Close and Dispose do the same thing.
		try {
			Dispose();
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="desposable"]/Dispose/*' />
	public void Dispose() {
		try {
			// The log line is written on every call, but cpmms does nothing once disposed is true,
			// so a repeated Dispose only logs.
			logger.nehzf(fqkvi.Debug, "TLS", "Closing TLS socket.");

			cpmms(true);
			// cpmms catches and logs any exception from its close steps, so this flag is set even
			// when closing fails.
			disposed = true;
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="desposable"]/CleanUp/*' />
	protected virtual void cpmms(bool disposing) {
		// Runs once. A second call, or a call with disposing false, does nothing.
		if (disposing && !disposed) {
			try {
				// The close guard is released only around closing the active core and is taken
				// again right after.
				closeGuard.qgxjh();
				stream.Close();
				closeGuard.uhscs();

				// Spare cores that are not the active one are closed as well; the identity check
				// keeps the active core from being closed twice.
				if (classicStream != null && stream != classicStream)
					classicStream.Close();

				if (legacyStream != null && stream != legacyStream)
					legacyStream.Close();
			}
			catch (Exception ex) {
				// Close failures are logged at Info level and not rethrown.
				logger.nehzf(fqkvi.Info, "Info", ex.ToString());
			}
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="desposable"]/DisposeAsync/*' />
	protected virtual async Task vibdp(bool disposing) {
		// Async counterpart of cpmms, with the same order and guard handling, using DisposeAsync
		// on each core.
		if (disposing && !disposed) {
			try {
				closeGuard.qgxjh();
				await stream.DisposeAsync().ConfigureAwait(false);
				closeGuard.uhscs();

				if (classicStream != null && stream != classicStream)
					await classicStream.DisposeAsync().ConfigureAwait(false);

				if (legacyStream != null && stream != legacyStream)
					await legacyStream.DisposeAsync().ConfigureAwait(false);
			}
			catch (Exception ex) {
				logger.nehzf(fqkvi.Info, "Info", ex.ToString());
			}
		}
	}

	/// <summary>
	/// Throws ObjectDisposedException with the runtime type name once any dispose path has set the
	/// flag.
	/// </summary>
	internal void dhtpn() {
		if (disposed)
			throw new ObjectDisposedException(GetType().Name);
	}

	/// <summary>
	/// Gets a value indicating whether this <see cref="T:Rebex.Net.TlsSocket"/> has been closed.
	/// </summary>
	/// <value>
	/// <see langword="true"/> if this socket has been closed; otherwise, <see langword="false"/>.
	/// </value>
	internal bool wmhcg => disposed;

	/// <include file='XmlDoc.xml' path='doc/members[@name="tlssocket"]/Socket/*'/>
	public Socket bzynw {
		get {
			dhtpn();
			return stream.lrxnu;
		}
	}

	/// <summary>
	/// Unwraps one level. For an fjrvq, the call continues with that instance's baseSocket, so the
	/// accept members pass on the underlying transport, not another wrapper. Other sockets pass
	/// through unchanged.
	/// </summary>
	private static utbsj DetermineBaseSocket(utbsj socket) {
		// if socket is TlsSocket, use its control socket
		if (socket is fjrvq innerSocket) {
			socket = innerSocket.baseSocket;
			if (socket == null) throw new InvalidOperationException("Control socket is not connected.");
		}

		return socket;
	}

	/// <summary>
	/// Accept members need a base socket that implements nlves and an active iozbn core. Any other
	/// combination throws NotSupportedException, for example after SelectStream has installed toinh
	/// or kucdz.
	/// </summary>
	private nlves NegotiatedNetworkStream() {
		// Check whether we have an ISocket and it uses network stream.
		nlves otherNetStream = baseSocket as nlves;
		if (otherNetStream == null || !(stream is iozbn))
			throw new NotSupportedException("This functionality is not supported by this socket type.");

		return otherNetStream;
	}

	/// <inheritdoc />
	public int Timeout {
		get {
			dhtpn();
			return stream.Timeout;
		}
		set {
			dhtpn();
			stream.Timeout = value;
		}
	}

	/// <summary>
	/// Reads and writes ybfcy on the active core. When cores are swapped, SetupNewStream copies it
	/// only if it differs from Timeout.
	/// </summary>
	internal int zqjcs {
		get {
			dhtpn();
			return stream.ybfcy;
		}
		set {
			dhtpn();
			stream.ybfcy = value;
		}
	}

	/// <summary>
	/// Reads and writes jmimj on the active core, copied on a core swap under the same rule as
	/// zqjcs.
	/// </summary>
	internal int tvbky {
		get {
			dhtpn();
			return stream.jmimj;
		}
		set {
			dhtpn();
			stream.jmimj = value;
		}
	}

	/// <exception cref="ObjectDisposedException">Thrown when appropriate <see cref="M:System.IDisposable.Dispose()"/> method was called in the past.</exception>
	public EndPoint RemoteEndPoint {
		get {
			dhtpn();
			return stream.RemoteEndPoint;
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="base_network_stream"]/LocalEndPoint.b.elements.xml' />
	/// <exception cref="ObjectDisposedException">Thrown when appropriate <see cref="M:System.IDisposable.Dispose()"/> method was called in the past.</exception>
	public EndPoint LocalEndPoint {
		get {
			dhtpn();
			return stream.LocalEndPoint;
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="tlssocket"]/ProtocolVersion/*'/>
	/// <exception cref="ObjectDisposedException">Thrown when appropriate <see cref="M:System.IDisposable.Dispose()"/> method was called in the past.</exception>
	public osqnb pvtmq {
		get {
			dhtpn();
			return stream.pvtmq;
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="tlssocket"]/Connected/*'/>
	/// <exception cref="ObjectDisposedException">Thrown when appropriate <see cref="M:System.IDisposable.Dispose()"/> method was called in the past.</exception>
	public bool Connected {
		get {
			dhtpn();
			return stream.Connected;
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="tlssocket"]/ServerCertificate/*'/>
	/// <exception cref="ObjectDisposedException">Thrown when appropriate <see cref="M:System.IDisposable.Dispose()"/> method was called in the past.</exception>
	public znewn rizlf {
		get {
			dhtpn();
			return stream.qdsrp;
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="tlssocket"]/NegotiatedCipherSuite/*'/>
	public aembq eaond {
		get {
			dhtpn();
			return stream.fwcdf;
		}
	}

	public string ftlbg {
		get {
			dhtpn();
			return stream.aawlw;
		}
	}

	/// <exception cref="ObjectDisposedException">Thrown when the Dispose method has been called previously.</exception>
	public yzwyl jeulw {
		get {
			dhtpn();
			return stream.gojba;
		}
	}

	/// <exception cref="ObjectDisposedException">Thrown when the Dispose method has been called previously.</exception>
	public yzwyl emvdn {
		get {
			dhtpn();
			return stream.bwyiu;
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="tlssocket"]/SessionResumed/*' />
	/// <exception cref="ObjectDisposedException">Thrown when the Dispose method has been called previously.</exception>
	public bool evlww {
		get {
			dhtpn();
			return stream.hwdbx;
		}
	}

	/// <summary>
	/// Gets the endpoint role of this socket: Client or Server.
	/// </summary>
	public Rebex.Net.TlsConnectionEnd swatm {
		get {
			dhtpn();
			return stream.ymskc;
		}
	}

	public rajse helov {
		get {
			dhtpn();
			return stream.erhey;
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="tlssocket"]/(SecurityOptions)/*'/>
	/// <exception cref="ObjectDisposedException">Thrown when the Dispose method has been called previously.</exception>
	public aqesf cjhle {
		// Both accessors go through the virtual uvlqr and kmrmf, so a derived type can change
		// where the options are read from and written to.
		get {
			dhtpn();
			return uvlqr();
		}
		set {
			dhtpn();
			kmrmf(value);
		}
	}

	internal virtual void kmrmf(aqesf value) {
		stream.tyybu = value;
	}

	internal virtual aqesf uvlqr() {
		return stream.tyybu;
	}

	/// <summary>
	/// Reads and writes mzprk on the logger shared by all cores, so the value survives a core swap.
	/// </summary>
	public nqhzu wpdzp {
		get {
			dhtpn();
			return logger.mzprk;
		}
		set {
			dhtpn();
			logger.mzprk = value;
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="common"]/EmptyNetworkStream/*' />
	public elopt phpfx {
		// Returns the same static factory for every instance, but only while this instance is not
		// disposed.
		get {
			dhtpn();
			return emptyFactory;
		}
	}

	/// <summary>
	/// Settings are copied only when the incoming core differs from the current one, so installing
	/// the active core again is a plain reassignment.
	/// </summary>
	private void InstallNewNetStream(augpd netStream) {
		if (netStream != stream) {
			SetupNewStream(netStream);
		}

		stream = netStream;
	}

	/// <summary>
	/// Copies settings from the current core. Example: Timeout 60000, ybfcy 60000 and jmimj 5000
	/// give the new core Timeout 60000 and jmimj 5000, while its ybfcy is left as it stands after
	/// the Timeout write.
	/// </summary>
	private void SetupNewStream(opfrv netStream) {
		int timeout = stream.Timeout;
		netStream.Timeout = timeout;

		int myReceiveTimeout = stream.ybfcy;
		if (myReceiveTimeout != timeout)
			netStream.ybfcy = myReceiveTimeout;

		int mySendTimeout = stream.jmimj;
		if (mySendTimeout != timeout)
			netStream.jmimj = mySendTimeout;

		netStream.tyybu = stream.tyybu;
		netStream.fvndd = stream.fvndd;

		netStream.wlhom = stream.wlhom;
	}

	/// <summary>
	/// Each call builds a new toinh over a qrlae that shares the channel, the base socket, this
	/// instance and the entry nodes factory.
	/// </summary>
	private toinh CreateTls13NetworkStream() {
		return new toinh(new qrlae(channel, baseSocket, this, entryNodesFactory), logger);
	}

	/// <summary>
	/// Virtual decision used by SelectStream: a true result from txafi on the options selects the
	/// toinh core.
	/// </summary>
	internal virtual bool zujep(aqesf securityOptions) {
		return securityOptions.txafi();
	}

	/// <summary>
	/// True when the active core itself implements sfvgb.
	/// </summary>
	internal bool hzxxq => stream is sfvgb;

	public fjrvq() : this(new eevmo()) {
	}

	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public fjrvq(AddressFamily addressFamily) : this() {
	}

	/// <summary>
	/// The chained constructor has already wrapped socket in eevmo before these checks run. Each
	/// failed check throws ArgumentException naming the socket parameter.
	/// </summary>
	public fjrvq(Socket socket) : this(new eevmo(socket)) {
		if (socket.SocketType != SocketType.Stream)
			throw new ArgumentException("Only stream sockets are supported.", "socket");

		if (!socket.Blocking)
			throw new ArgumentException("Non-blocking sockets are not supported.", "socket");

		if (socket.ProtocolType != ProtocolType.Tcp)
			throw new ArgumentException("Only TCP sockets are supported.", "socket");
	}

	/// <summary>
	/// Creates a transport with no socket argument: eevmo when ssl is false, ncnlx when it is true.
	/// </summary>
	private static fjrvq CreateDetached(bool ssl) {
		utbsj socket;
		if (!ssl)
			socket = new eevmo();
		else
			socket = new ncnlx();

		// Setting zphwe lets these instances pass the xdlym check in uqqyo.
		return new fjrvq(socket, ssl, xchrn.mipzx) { cjhle = { zphwe = true } };
	}

	/// <summary>
	/// idcwo and ounps use this to wrap each accepted socket in a new fjrvq with zphwe set.
	/// </summary>
	internal static fjrvq qpcpa(utbsj socket) {
		return new fjrvq(socket, zbqdz.oevbc, xchrn.mipzx) { cjhle = { zphwe = true } };
	}

	internal static fjrvq zsacl(Socket socket, bool ssl) {
		return new fjrvq(new ncnlx(socket), ssl, xchrn.mipzx) { cjhle = { zphwe = true } };
	}

	internal static fjrvq ulvfm(Socket socket) {
		return zsacl(socket, zbqdz.oevbc);
	}

	internal static fjrvq trsvo() {
		return CreateDetached(zbqdz.oevbc);
	}

	public int zzcsj {
		get {
			dhtpn();
			return stream.zzcsj;
		}
	}

	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	[Obsolete("SessionID property has been deprecated and will be removed. Use Session property instead.", true)]
	public string wqedn {
		get {
			dhtpn();
			return stream.qxvpl;
		}
	}

	internal ljuog gjdei => logger;

	internal int jrnaj => instanceId;

	/// <summary>
	/// Returns the name fixed in the constructor from the type name and the instance id.
	/// </summary>
	public override string ToString() {
		return instanceName;
	}

	/// <summary>
	/// The hash code is the instance id, so it never changes during the object's lifetime.
	/// </summary>
	public override int GetHashCode() {
		return instanceId;
	}

	/// <summary>
	/// Async close: vibdp runs the cleanup, then the disposed flag is set, the same as in Dispose.
	/// </summary>
	public async Task aahfh() {
		await vibdp(true).ConfigureAwait(false);
		disposed = true;
	}

	public async Task wzsnm() {
		await aahfh().ConfigureAwait(false);
	}

	/// <summary>
	/// Same steps as aahfh, exposed through IAsyncDisposable.
	/// </summary>
	async ValueTask IAsyncDisposable.DisposeAsync() {
		await vibdp(true).ConfigureAwait(false);
		disposed = true;
	}

	public IAsyncResult gdvos(EndPoint remoteEP, AsyncCallback callback, object state) {
		return lvttr(remoteEP, callback, state);
	}

	/// <summary>
	/// Virtual hook behind gdvos. It checks disposal and a null endpoint, then starts the connect
	/// on the active core.
	/// </summary>
	internal virtual IAsyncResult lvttr(EndPoint remoteEP, AsyncCallback callback, object state) {
		dhtpn();
		kqosd.gpycv(remoteEP, "remoteEP");
		return stream.gdvos(remoteEP, callback, state);
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="tlssocket"]/BeginNegotiate/*' />
	public IAsyncResult yoked(string serverName, int serverPort, AsyncCallback callback, object state) {
		return qtmpa(serverName, serverPort, callback, state);
	}

	/// <summary>
	/// Virtual hook behind yoked. It validates the name and port, then hands the callback and state
	/// to the active core.
	/// </summary>
	internal virtual IAsyncResult qtmpa(string serverName, int serverPort, AsyncCallback callback, object state) {
		dhtpn();

		kqosd.kxxzn(serverName, "serverName");
		kqosd.yynhu(serverPort, "serverPort");

		return stream.yoked(serverName, serverPort, callback, state);
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="tlssocket"]/EndNegotiate/*' />
	public void oljak(IAsyncResult asyncResult) {
		lspgx(asyncResult);
	}

	internal virtual void lspgx(IAsyncResult asyncResult) {
		dhtpn();

		stream.oljak(asyncResult);
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="tlssocket"]/BeginAccept/*' />
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	public IAsyncResult otdiu(utbsj socket, AsyncCallback callback, object state) {
		// tsknx and plbef are empty virtual hooks that derived types can use to reject or prepare
		// accept calls.
		dhtpn();

		tsknx();
		nlves underlyingNetStream = NegotiatedNetworkStream();

		// avoid exposing control socket to outside world
		socket = DetermineBaseSocket(socket);

		return underlyingNetStream.otdiu(socket, callback, state);
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="tlssocket"]/EndAccept/*' />
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public EndPoint pkfge(IAsyncResult asyncResult) {
		dhtpn();

		tsknx();
		return NegotiatedNetworkStream().pkfge(asyncResult);
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="tlssocket"]/BeginAcceptSocket/*' />
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public IAsyncResult fvoid(AsyncCallback callback, object state) {
		dhtpn();

		plbef();
		return NegotiatedNetworkStream().fvoid(callback, state);
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="tlssocket"]/EndAcceptSocket/*' />
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public utbsj idcwo(IAsyncResult asyncResult) {
		dhtpn();

		plbef();
		// The socket returned by the core is wrapped through qpcpa, so callers receive an fjrvq.
		return qpcpa(NegotiatedNetworkStream().idcwo(asyncResult));
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="tlssocket"]/Accept/*' />
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	public EndPoint gcwls(utbsj socket) {
		dhtpn();

		tsknx();

		try {
			var netStream = NegotiatedNetworkStream();

			// avoid exposing control socket to outside world
			socket = DetermineBaseSocket(socket);

			return netStream.gcwls(socket);
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="tlssocket"]/AcceptSocket/*' />
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public utbsj ounps() {
		dhtpn();

		plbef();

		try {
			return qpcpa(NegotiatedNetworkStream().ounps());
		}
		catch (TaskCanceledException ex) {
			throw srfco.dugcx(ex);
		}
	}

	internal virtual void tsknx() { }
	internal virtual void plbef() { }

	/// <include file='XmlDoc.xml' path='doc/members[@name="socket"]/BeginSend.bs.xml' />
	public IAsyncResult btptv(byte[] buffer, int offset, int size,
			SocketFlags socketFlags, AsyncCallback callback, object state) {
		// Takes the send guard and keeps it. fjelc releases it, so each btptv must be paired with
		// fjelc before another send can start.
		dhtpn();

		kqosd.zzrll(buffer, "buffer", offset, "offset", size, "size");

		if (!sendGuard.uhscs()) {
			throw new InvalidOperationException("Another Send operation is in progress.");
		}

		return stream.btptv(buffer, offset, size, socketFlags, callback, state);
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="socket"]/EndSend.xml' />
	public int fjelc(IAsyncResult asyncResult) {
		// The send guard is released even when fjelc throws, including on a disposed instance.
		try {
			dhtpn();
			return stream.fjelc(asyncResult);
		}
		finally {
			sendGuard.qgxjh();
		}
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="socket"]/BeginReceive.bs.xml' />
	public IAsyncResult touqz(byte[] buffer, int offset, int size,
			SocketFlags socketFlags, AsyncCallback callback, object state) {
		dhtpn();

		kqosd.zzrll(buffer, "buffer", offset, "offset", size, "size");

		// Takes the receive guard and keeps it until wlpkd runs.
		if (!receiveGuard.uhscs()) {
			throw new InvalidOperationException("Another Receive operation is in progress.");
		}

		return stream.touqz(buffer, offset, size, socketFlags, callback, state);
	}

	/// <include file='XmlDoc.xml' path='doc/members[@name="socket"]/EndReceive.xml' />
	public int wlpkd(IAsyncResult asyncResult) {
		dhtpn();

		try {
			return stream.wlpkd(asyncResult);
		}
		finally {
			// Releases the receive guard that touqz took.
			receiveGuard.qgxjh();
		}
	}

	/// <exclude/>
	public IAsyncResult bwall(AsyncCallback callback, object state) {
		dhtpn();

		// Saves the handshake guard's state (crhty) and takes the guard while NegotiateCoreAsync
		// runs up to its first await. The finally restores it: taken again if it was set before,
		// released otherwise.
		bool wasSet = handshakeGuard.crhty;
		Task task;
		try {
			handshakeGuard.uhscs();
			task = NegotiateCoreAsync();
		}
		finally {
			if (wasSet) {
				handshakeGuard.uhscs();
			}
			else {
				handshakeGuard.qgxjh();
			}
		}

		// qkgxh.kgohp turns the task into an IAsyncResult for callback-style callers; drrmf
		// completes it through qkgxh.rlned.
		return qkgxh.kgohp(callback, state, task);
	}

	/// <exclude/>
	public void drrmf(IAsyncResult asyncResult) {
		dhtpn();
		qkgxh.rlned(asyncResult);
	}

	/// <summary>
	/// Task-based negotiation; it does not touch the handshake guard, unlike bwall.
	/// </summary>
	public async Task ywgjt() {
		await NegotiateCoreAsync().ConfigureAwait(false);
	}

	public async Task xgajd() {
		dhtpn();
		await stream.xgajd().ConfigureAwait(false);
	}

	public async Task<int> awcpv(ArraySegment<byte> buffer) {
		dhtpn();
		kqosd.dyste(buffer, "buffer");

		if (!receiveGuard.uhscs())
			throw new InvalidOperationException("Another Receive operation is in progress.");

		try {
			return await stream.awcpv(buffer).ConfigureAwait(false);
		}
		finally {
			receiveGuard.qgxjh();
		}
	}

	public async Task<int> glzdy(ArraySegment<byte> buffer) {
		dhtpn();
		kqosd.dyste(buffer, "buffer");

		if (!sendGuard.uhscs())
			throw new InvalidOperationException("Another Send operation is in progress.");

		try {
			return await stream.glzdy(buffer).ConfigureAwait(false);
		}
		finally {
			sendGuard.qgxjh();
		}
	}

	internal async Task fyhlh() {
		dhtpn();

		// Allowed only when the active core reports the Server role. The send guard is held for
		// the whole await, so no send can interleave with pebig.
		if (swatm != TlsConnectionEnd.Server)
			throw new InvalidOperationException("This operation requires server-side TLS 1.3 socket.");

		if (!sendGuard.uhscs())
			throw new InvalidOperationException("Another Send operation is in progress.");

		try {
			await stream.pebig().ConfigureAwait(false);
		}
		finally {
			sendGuard.qgxjh();
		}
	}

	/// <summary>
	/// Explicit fbbvn members forward to the active core after the disposal check.
	/// </summary>
	acgkd fbbvn.qoqvc(serbf value) {
		dhtpn();
		return stream.qoqvc(value);
	}

	bool fbbvn.nfbyq(serbf value) {
		dhtpn();
		return stream.nfbyq(value);
	}

	public acgkd srjxg(pmfxe value) {
		dhtpn();
		return stream.srjxg(value);
	}

	public bool ybxkj(pmfxe value) {
		dhtpn();
		return stream.ybxkj(value);
	}

	/// <summary>
	/// Same order as tdumr: validate, choose the core once, then run the handshake, here
	/// asynchronously.
	/// </summary>
	private async Task NegotiateCoreAsync() {
		dhtpn();
		uqqyo(false);
		SelectStream();
		await HandshakeAsync().ConfigureAwait(false);
	}

	private async Task HandshakeAsync() {
		try {
			// A result with fqseh set ends the handshake. Otherwise the error in the result
			// decides between rethrowing and downgrading.
			depqz<oktxg> netNegotiateResult = await stream.aoddu().ConfigureAwait(false);
			if (netNegotiateResult.fqseh)
				return;

			// A failure that is not a downgrade request rethrows its own exception instead of
			// entering the downgrade check.
			Exception error = netNegotiateResult.vrwyw.ghrxg.woppo() as Exception;
			Tls13DowngradeRequiredException downgrade = error as Tls13DowngradeRequiredException;
			if (downgrade == null) {
				if (error != null)
					ExceptionDispatchInfo.Capture(error).Throw();
				return;
			}

			if (AcceptDowngrade(downgrade)) {
				// Pending TLS 1.3 work is awaited through fznsz.ffbcz. The handshake then recurses
				// on the kucdz core that AcceptDowngrade installed.
				if (!downgrade.Tls13Completion.IsCompleted)
					await fznsz.ffbcz(() => downgrade.Tls13Completion).ConfigureAwait(false);
				await HandshakeAsync().ConfigureAwait(false);
			}
		}
		catch (Tls13Exception ex) {
			logger.nehzf(fqkvi.Error, "TLS", ex.ToString());
			// The srfco message comes from eithh: the alert's zopto text when an alert is present,
			// otherwise ex.Message. The original exception is kept as the inner exception.
			throw new srfco(ex.Tls13Alert.eithh<string>(alert => alert.zopto(), () => ex.Message), ex);
		}
	}

	/// <summary>
	/// Builds the shared channel from a gbdcd factory with nfdde.PublicationOnly; the guard is
	/// passed along to tradc.epcnj.
	/// </summary>
	private sfvgb CreateChannel(utbsj socket, gnmbi guard) {
		return tradc.epcnj(new gbdcd(() => {
			// The factory tests the close guard first: when zohkf holds, it closes the socket
			// through fznsz.chjzw and returns lygop.asggj, not a transport.
			if (guard.zohkf) {
				fznsz.chjzw(socket.Close);
				return lygop.asggj;
			}

			// A socket that is already an sfvgb is used directly as the channel.
			if (socket is sfvgb socketChannel) {
				logger.nehzf(fqkvi.Debug, "Info", "Using modern channel transport layer.");
				return socketChannel;
			}

			var systemSocket = gwcjs.gdhee(socket);
			if (systemSocket.slfyp) {
				// When gwcjs.gdhee reports slfyp but its qwoib reports ymqrf, the socket is closed
				// and ChannelUnavailableMessage is thrown; otherwise the value is wrapped in
				// lnvaz.
				if (systemSocket.qwoib.ymqrf) {
					fznsz.chjzw(socket.Close);
					throw new InvalidOperationException(ChannelUnavailableMessage);
				}

				logger.nehzf(fqkvi.Debug, "Info", "Using modern transport layer.");
				return new lnvaz(systemSocket.qwoib.woppo());
			}

			// Any other socket falls back to a vutyw wrapper.
			logger.nehzf(fqkvi.Debug, "Info", "Using legacy transport layer.");
			return new vutyw(socket);
		}, nfdde.PublicationOnly), guard);
	}

	/// <summary>
	/// Runs once per instance. It installs one core, keeps kucdz for a possible downgrade, and
	/// disposes the spare that will not be used.
	/// </summary>
	private augpd SelectStream() {
		// this must be called only once
		if (!negotiateOnceGuard.uhscs())
			throw new InvalidOperationException(NegotiateOnceMessage);

		aqesf securityOptions = stream.tyybu;

		// TLS 1.3 branch: the new toinh is installed first, so the kucdz created afterwards copies
		// its settings from the toinh through SetupNewStream.
		if (zujep(securityOptions)) {
			logger.nehzf(fqkvi.Debug, "TLS", "Using TLS 1.3 core.");
			toinh newStream = CreateTls13NetworkStream();
			InstallNewNetStream(newStream);

			// The iozbn core is no longer needed once toinh is active.
			if (classicStream != null) {
				classicStream.Dispose();
				classicStream = null;
			}

			// kucdz must exist here because AcceptDowngrade installs it without checking for null.
			if (legacyStream == null)
				CreateLegacyStream();
		}
		else if (useLegacyCore) {
			// kucdz branch: the stored core is reused if the constructor already made it, then
			// installed, and the iozbn spare is dropped.
			logger.nehzf(fqkvi.Debug, "TLS", "Using TLS 1.2 core.");
			if (legacyStream == null)
				CreateLegacyStream();

			InstallNewNetStream(legacyStream);

			if (classicStream != null) {
				classicStream.Dispose();
				classicStream = null;
			}
		}
		else {
			// Classic branch: iozbn is created if needed and installed, and any kucdz is disposed.
			logger.nehzf(fqkvi.Debug, "TLS", "Using classic TLS core.");
			if (classicStream == null)
				CreateClassicStream();

			InstallNewNetStream(classicStream);

			if (legacyStream != null) {
				legacyStream.Dispose();
				legacyStream = null;
			}
		}

		return stream;
	}

	/// <summary>
	/// Synchronous counterpart of HandshakeAsync, with the same handling of results, downgrades and
	/// Tls13Exception.
	/// </summary>
	private void Handshake() {
		try {
			// A result with fqseh set ends the handshake. A plain error is rethrown with its
			// original stack through ExceptionDispatchInfo, and a missing error simply returns.
			depqz<oktxg> netNegotiateResult = stream.ekwki();
			if (netNegotiateResult.fqseh)
				return;

			Exception error = netNegotiateResult.vrwyw.ghrxg.woppo() as Exception;
			Tls13DowngradeRequiredException downgrade = error as Tls13DowngradeRequiredException;
			if (downgrade == null) {
				if (error != null)
					ExceptionDispatchInfo.Capture(error).Throw();
				return;
			}

			if (AcceptDowngrade(downgrade)) {
				// Wait blocks the calling thread until the pending TLS 1.3 work finishes.
				// Handshake then recurses on the kucdz core.
				if (!downgrade.Tls13Completion.IsCompleted)
					fznsz.ffbcz(() => downgrade.Tls13Completion).Wait();
				Handshake();
			}
		}
		catch (Tls13Exception ex) {
			logger.nehzf(fqkvi.Error, "TLS", ex.ToString());
			throw new srfco(ex.Tls13Alert.eithh<string>(alert => alert.zopto(), () => ex.Message), ex);
		}
	}

	/// <summary>
	/// Installs legacy NetworkStream implementation to allow normal connection establishment according to the server capabilities.
	/// </summary>
	private bool AcceptDowngrade(Tls13DowngradeRequiredException ex) {
		// Fails when ttlod.lzwtd rejects the requested version or the security options' mldnp does
		// not allow it. Otherwise it installs kucdz and keeps the peer's data for the new core.
		jqotm requestedTlsVersion = ex.RequestedTlsVersion;

		// check whether TlsSocket.SecurityOptions allow requested version
		bool shouldFail = !ttlod.lzwtd(requestedTlsVersion) || !stream.tyybu.mldnp(jrzym.svmzf(requestedTlsVersion));
		augpd previousStream = stream;

		// When EndPointRole is slhje.apnww, the log and error texts call this side the client and
		// the peer the server; otherwise the roles are reversed.
		bool isClientDowngrade = ex.EndPointRole == slhje.apnww;
		string versionName = aembq.erzbu(jrzym.ipmdb(requestedTlsVersion));
		jpoyj.lngqa(logger, shouldFail ? fqkvi.Error : fqkvi.Info, "TLS",
			"{0} requested {1}, {2} is asking for {3}.",
			new object[] {
				isClientDowngrade ? "Client" : "Server", tls13VersionName,
				isClientDowngrade ? "server" : "client", versionName
			});

		if (shouldFail)
			throw new srfco(afddr.Fatal, sdaxt.ProtocolVersion,
				shyef.sbrqz(isClientDowngrade ? "Server is trying to use {0} protocol that is not enabled at the client." : "Client is trying to use {0} protocol that is not enabled at the server.",
				ttlod.fsczt(requestedTlsVersion)), ex);

		// Installing kucdz copies timeouts, options and logger from the outgoing core before
		// replacing it.
		InstallNewNetStream(legacyStream);
		logger.nehzf(fqkvi.Debug, "TLS", "Using TLS 1.2 core.");

		// The replaced core, saved in previousStream, is passed to grbml.cxunb as a task and not
		// awaited here.
		grbml.cxunb(previousStream.DisposeAsync().AsTask());

		// pass fallback version hint to the new net stream
		stream.tyybu.xzqsw = new hcnpo(ex.ClientHelloRawData, ex.ReplayReceivedData);

		// Reached only when the checks pass, so the method either returns true or throws.
		return true;
	}

	/// <summary>
	/// Copies settings from whichever core is active when it is called, then attaches the new kucdz
	/// to the shared channel.
	/// </summary>
	private void CreateLegacyStream() {
		legacyStream = new kucdz(baseSocket) { caldh = this };
		legacyStream.hshyn(channel);

		SetupNewStream(legacyStream);
	}

	/// <summary>
	/// Same setup as the constructor's iozbn path, including the handshake guard, with settings
	/// copied from the active core.
	/// </summary>
	private void CreateClassicStream() {
		classicStream = new iozbn(baseSocket) { nqkuk = this };
		classicStream.uswhf(channel);
		classicStream.bubyw(handshakeGuard);

		SetupNewStream(classicStream);
	}

	/// <summary>
	/// Throws ArgumentNullException for a null socket; ssl defaults to false, which selects the
	/// iozbn core at first.
	/// </summary>
	internal static fjrvq wfdmu(utbsj socket, bool ssl = false) {
		if (socket == null) {
			throw new ArgumentNullException("socket");
		}

		return new fjrvq(socket, ssl, xchrn.mipzx);
	}

	/// <summary>
	/// Factory behind the static emptyFactory; each veotz call returns a new detached instance from
	/// trsvo.
	/// </summary>
	private class EmptySocketFactory : elopt {
		public utbsj veotz() {
			return trsvo();
		}
	}
}
