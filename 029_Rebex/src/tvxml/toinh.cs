/*
 * Provides a socket that starts as a plain connection over a base socket and transport channel and
 * can be upgraded in place to a TLS 1.3 session. Before negotiation, sends, receives, polls and
 * shutdowns go to the transport channel or base socket. After NegotiateCoreAsync installs a secure
 * channel, the same calls route through that channel, and session details are read from the
 * session-info object the handshake fills. Synchronous members block on the asynchronous core
 * methods, and most public members convert Tls13Exception through srfco.dugcx. Poll and Receive
 * share pendingRead, a read started by polling that a later receive must finish first.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Net.Tls13;

namespace tvxml
{
	internal class toinh : augpd, opfrv, fbbvn, IDisposable, IAsyncDisposable, sfvgb, upgvv, xxsfo, upzhh
	{
		/// <summary>
		/// Same value as the 60000 ms third timeout the constructor passes to eaojl.
		/// </summary>
		public const int eampg = 60000;
		/// <summary>
		/// A poll-started read returning this value makes PollSecured report readable at once,
		/// without checking buffered data or end of stream.
		/// </summary>
		private const int ReadInterruptedResult = -255;
		private const string NotSupportedBySocketTypeMessage = "This functionality is not supported by this socket type.";
		private const string RenegotiationNotSupportedMessage = "Renegotiation is not supported by the TLS 1.3 protocol.";
		private readonly reanl connectionContext;
		private readonly gsypc logger;
		private readonly sfvgb transportChannel;
		private readonly gnmbi negotiationStarted;
		private readonly gnmbi endOfStream;
		private readonly fjrvq context;
		/// <summary>
		/// True only when settings supplied no context and the constructor created one; Close and
		/// DisposeAsync then close it too.
		/// </summary>
		private readonly bool ownsContext;
		private readonly utbsj baseSocket;
		/// <summary>
		/// Reports buffered byte counts for GetAvailable. NegotiateCoreAsync points it at the
		/// secure channel and DetachSecureChannel unpoints it, so it follows whichever layer is
		/// active.
		/// </summary>
		private readonly jalhm availabilityProbe;
		/// <summary>
		/// A read started by PollSecured and not yet consumed. ReceiveInternalAsync finishes and
		/// clears it before reading, so the two reads never overlap. It starts as the shared
		/// InitialReadTask instead of null.
		/// </summary>
		private Task<int> pendingRead;
		private aqesf parameters;
		private readonly eaojl timeouts;
		/// <summary>
		/// Channel currently routing traffic; emptied on end of stream, podae and Close, while
		/// lastSecureChannel keeps the most recent channel so Close and DisposeAsync can still
		/// dispose it.
		/// </summary>
		private uhxue<rcwtv> secureChannel;
		private uhxue<rcwtv> lastSecureChannel;
		private cpslj targetHost;
		/// <summary>
		/// Set by Shutdown with Receive or Both; afterwards ReceiveCoreAsync throws instead of
		/// reading.
		/// </summary>
		private readonly gnmbi receiveShutdown;
		private uhxue<itvww> sessionInfo;
		private readonly nlves asyncSocket;
		private nqhzu callbackHandler;
		/// <summary>
		/// The parameters are assigned through the tyybu setter, so context.cjhle is stored via
		/// qlfdd when it is already in use. The first two timeouts start at TimeSpan.MaxValue.
		/// </summary>
		public toinh(qrlae settings, gsypc logWriter)
		{
			transportChannel = settings.fgycz;
			baseSocket = settings.qhfbr;
			connectionContext = settings.ldled;
			timeouts = new eaojl(TimeSpan.MaxValue, TimeSpan.MaxValue, TimeSpan.FromMilliseconds(60000.0));
			availabilityProbe = jalhm.gawqb(transportChannel);
			sessionInfo = uhxue<itvww>.dygwr;
			context = settings.pkjnb ?? fjrvq.trsvo();
			ownsContext = settings.pkjnb == null;
			secureChannel = (lastSecureChannel = uhxue<rcwtv>.dygwr);
			tyybu = context.cjhle;
			asyncSocket = baseSocket as nlves;
			negotiationStarted = new gnmbi();
			pendingRead = InitialReadTask;
			logger = logWriter;
			endOfStream = new gnmbi();
			receiveShutdown = new gnmbi();
		}
		/// <summary>
		/// When secured, readiness means buffered decrypted data or end of stream found by
		/// PollSecured, and mode is not used. Otherwise an end of stream already seen counts as
		/// readable before the base socket is asked.
		/// </summary>
		public bool Poll(int microSeconds, pxrsx mode)
		{
			try
			{
				return secureChannel.pdpna ? PollSecured(microSeconds, secureChannel.woppo()) : (endOfStream.crhty || baseSocket.Poll(microSeconds, mode));
			}
			catch (Tls13Exception ex)
			{
				throw srfco.dugcx(ex);
			}
			catch (ObjectDisposedException)
			{
				throw new OperationCanceledException();
			}
		}
		private bool PollSecured(int microSeconds, tibpd channel)
		{
			// Elapsed time is taken from TickCount in milliseconds and scaled to microseconds. now
			// is refreshed only at the loop end, so the first pass sees zero elapsed.
			int startTime = Environment.TickCount;
			int now = startTime;
			while (true)
			{
				if (pendingRead == null)
				{
					// A zero timeout must not block, so with nothing buffered and the base socket
					// not readable, no read is started at all.
					if (microSeconds == 0 && GetAvailable() == 0 && !baseSocket.Poll(0, pxrsx.torsh))
					{
						return false;
					}
					pendingRead = channel.ckzrw(yahix.nsguf, dokjg.kkcok.kzieu);
				}
				if (!pendingRead.IsCompleted)
				{
					// Example: microSeconds 500000 with 200 ms elapsed gives 200000, so the wait
					// gets (500000 - 200000) * 0.001 = 300 ms. A negative microSeconds never
					// expires here and waits dokjg.kkcok.icfar ms per pass.
					long elapsed = (now - startTime) * 1000L;
					if (microSeconds == 0 || (microSeconds > 0 && elapsed > microSeconds))
					{
						return false;
					}
					TimeSpan timeSpan = ((microSeconds <= 0) ? TimeSpan.FromMilliseconds(dokjg.kkcok.icfar) : TimeSpan.FromMilliseconds((double)((long)microSeconds - elapsed) * 0.001));
					// After a timed-out wait, pendingRead stays in place, so the next Poll or
					// Receive resumes the same read rather than starting another.
					if (!grbml.jkmji(pendingRead, timeSpan) && !pendingRead.IsCompleted)
					{
						return false;
					}
				}
				else
				{
					grbml.rwfwv(pendingRead);
				}
				int result = pendingRead.Result;
				pendingRead = null;
				// Buffered data ends the poll as readable. A zero result with nothing buffered is
				// end of stream: the flag is set and the channel detached, so later calls take the
				// plain end-of-stream path. Any other result starts another read.
				if (result == ReadInterruptedResult || GetAvailable() > 0)
				{
					break;
				}
				if (result == 0)
				{
					endOfStream.uhscs();
					DetachSecureChannel();
					return true;
				}
				now = Environment.TickCount;
			}
			return true;
		}
		/// <summary>
		/// These overloads fill in offset 0, the full length or SocketFlags.None and all end in
		/// Send, which does not pass socketFlags on.
		/// </summary>
		public int xyyzc(byte[] buffer)
		{
			return Send(buffer, 0, buffer.Length, SocketFlags.None);
		}
		public int dxvxd(byte[] buffer, SocketFlags socketFlags)
		{
			return Send(buffer, 0, buffer.Length, socketFlags);
		}
		public int mpssj(byte[] buffer, int size, SocketFlags socketFlags)
		{
			return Send(buffer, 0, size, socketFlags);
		}
		public int zrjwk(byte[] buffer, int offset, int size)
		{
			return Send(buffer, offset, size, SocketFlags.None);
		}
		public int hfpvm(ArraySegment<byte> buffer)
		{
			return Send(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}
		/// <summary>
		/// Blocks on SendCoreAsync. Before negotiation the plain send is bounded by Timeout; after
		/// it, the secure channel applies its own timeouts.
		/// </summary>
		public int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			try
			{
				Task<int> task = SendCoreAsync(buffer, offset, size);
				grbml.rwfwv(task);
				return task.Result;
			}
			catch (Tls13Exception ex)
			{
				throw srfco.dugcx(ex);
			}
			catch (ObjectDisposedException)
			{
				throw new OperationCanceledException();
			}
		}
		/// <summary>
		/// These overloads fill in defaults the same way and all end in Receive.
		/// </summary>
		public int gpfvn(byte[] buffer)
		{
			return Receive(buffer, 0, buffer.Length, SocketFlags.None);
		}
		public int oadpg(byte[] buffer, SocketFlags socketFlags)
		{
			return Receive(buffer, 0, buffer.Length, socketFlags);
		}
		public int aytae(byte[] buffer, int size, SocketFlags socketFlags)
		{
			return Receive(buffer, 0, size, socketFlags);
		}
		public int bidrw(byte[] buffer, int offset, int size)
		{
			return Receive(buffer, offset, size, SocketFlags.None);
		}
		public int rpwzj(ArraySegment<byte> buffer)
		{
			return Receive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}
		/// <summary>
		/// Blocks on ReceiveCoreAsync, so it returns without reading once end of stream was seen,
		/// and throws after a receive shutdown.
		/// </summary>
		public int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			try
			{
				Task<int> task = ReceiveCoreAsync(buffer, offset, size);
				grbml.rwfwv(task);
				return task.Result;
			}
			catch (Tls13Exception ex)
			{
				throw srfco.dugcx(ex);
			}
			catch (ObjectDisposedException)
			{
				throw new OperationCanceledException();
			}
		}
		/// <summary>
		/// Throws InvalidOperationException on a second call, because NegotiateCoreAsync permits
		/// one handshake per instance.
		/// </summary>
		public void qcoau()
		{
			grbml.rwfwv(NegotiateCoreAsync());
		}
		/// <summary>
		/// Same as qcoau, but returns the handshake result.
		/// </summary>
		public depqz<oktxg> ekwki()
		{
			Task<depqz<oktxg>> task = NegotiateCoreAsync();
			grbml.rwfwv(task);
			return task.Result;
		}
		public void fzsuj()
		{
			throw new InvalidOperationException(RenegotiationNotSupportedMessage);
		}
		/// <summary>
		/// Drops the TLS layer: requires that negotiation was started, empties secureChannel so
		/// later calls fall back to the plain path, then disposes the channel. lastSecureChannel
		/// keeps its reference.
		/// </summary>
		public void podae()
		{
			try
			{
				if (!negotiationStarted.qgxjh())
				{
					throw new InvalidOperationException("Socket has not been secured yet.");
				}
				uhxue<rcwtv> channel = secureChannel;
				DetachSecureChannel();
				if (channel.pdpna)
				{
					((IDisposable)channel.woppo()).Dispose();
				}
			}
			catch (Tls13Exception ex)
			{
				throw srfco.dugcx(ex);
			}
		}
		/// <summary>
		/// The IP address text becomes the handshake server name unless parameters.vagbs names a
		/// host.
		/// </summary>
		public void Connect(EndPoint remoteEP)
		{
			SetServerNameFromEndPoint(remoteEP);
			baseSocket.Connect(remoteEP);
		}
		/// <summary>
		/// The given name becomes the handshake server name unless parameters.vagbs names a host.
		/// </summary>
		public void Connect(string serverName, int serverPort)
		{
			targetHost = new cpslj(serverName);
			baseSocket.Connect(serverName, serverPort);
		}
		/// <summary>
		/// Uses Task.Wait, so failures arrive wrapped in AggregateException rather than converted
		/// through srfco.dugcx.
		/// </summary>
		public void Shutdown(SocketShutdown how)
		{
			ShutdownCoreAsync(how).Wait();
		}
		/// <summary>
		/// Once any secure channel existed, that channel is disposed in place of closing the base
		/// socket directly. The context is closed only when this instance created it.
		/// </summary>
		public void Close()
		{
			try
			{
				DetachSecureChannel();
				if (lastSecureChannel.pdpna)
				{
					((IDisposable)lastSecureChannel.woppo()).Dispose();
				}
				else
				{
					baseSocket.Close();
				}
				if (ownsContext)
				{
					context.Close();
				}
			}
			catch (Tls13Exception ex)
			{
				throw srfco.dugcx(ex);
			}
		}
		/// <summary>
		/// Reads as an empty string when unset. Setting null or empty clears it.
		/// </summary>
		public string wlhom
		{
			get
			{
				return targetHost.cwhxh ? targetHost.cyxwt : string.Empty;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					targetHost = default(cpslj);
				}
				else
				{
					targetHost = new cpslj(value);
				}
			}
		}
		public void Dispose()
		{
			Close();
		}
		public EndPoint kyzbl(utbsj listener)
		{
			throw new NotSupportedException("This method is no longer supported.");
		}
		public utbsj lvxvo()
		{
			throw new NotSupportedException("This method is no longer supported.");
		}
		/// <summary>
		/// The underlying Socket when the base socket exposes one, else null.
		/// </summary>
		public Socket lrxnu => gwcjs.gdhee(baseSocket).qwoib.isiry(null);
		/// <summary>
		/// The getter returns lvupk, which also bounds plain sends in SendCoreAsync, btptv and
		/// touqz in milliseconds. The setter pushes timeouts.icfar to the base socket.
		/// </summary>
		public int Timeout
		{
			get
			{
				return timeouts.lvupk;
			}
			set
			{
				timeouts.yenpf(value);
				baseSocket.Timeout = timeouts.icfar;
			}
		}
		/// <summary>
		/// The getter returns the same lvupk as Timeout. The setter writes the receive timeout to
		/// the underlying Socket when one exists, otherwise to the base socket's general Timeout.
		/// </summary>
		public int ybfcy
		{
			get
			{
				return timeouts.lvupk;
			}
			set
			{
				timeouts.liogc(value);
				uhxue<Socket> socket = gwcjs.gdhee(baseSocket).qwoib;
				if (socket.pdpna)
				{
					socket.woppo().ReceiveTimeout = timeouts.icfar;
				}
				else
				{
					baseSocket.Timeout = timeouts.icfar;
				}
			}
		}
		/// <summary>
		/// Send-side counterpart of ybfcy, writing rkvrr to SendTimeout or to the base socket's
		/// Timeout.
		/// </summary>
		public int jmimj
		{
			get
			{
				return timeouts.futjc;
			}
			set
			{
				timeouts.amjvq(value);
				uhxue<Socket> socket = gwcjs.gdhee(baseSocket).qwoib;
				if (socket.pdpna)
				{
					socket.woppo().SendTimeout = timeouts.rkvrr;
				}
				else
				{
					baseSocket.Timeout = timeouts.rkvrr;
				}
			}
		}
		public EndPoint RemoteEndPoint => baseSocket.RemoteEndPoint;
		public EndPoint LocalEndPoint => baseSocket.LocalEndPoint;
		public osqnb pvtmq => new osqnb(baseSocket);
		public bool Connected => baseSocket.Connected;
		/// <summary>
		/// Wraps the session's certificate in znewn; null before negotiation or when the session
		/// has none.
		/// </summary>
		public znewn qdsrp
		{
			get
			{
				try
				{
					return sessionInfo.samlg((itvww info) => info.pvflo).fnztw((itvww info) => info.wkmxw).fnztw((qhgpd certificate) => new znewn(certificate))
						.isiry(null);
				}
				catch (Tls13Exception ex)
				{
					throw srfco.dugcx(ex);
				}
			}
		}
		/// <summary>
		/// Before negotiation the session info is empty and aembq.ftzje is returned rather than
		/// null.
		/// </summary>
		public aembq fwcdf
		{
			get
			{
				try
				{
					return sessionInfo.ymqrf ? aembq.ftzje : sessionInfo.samlg((itvww info) => info.pvflo).fnztw((itvww info) => info.tfily).qomcx()
						.isiry(null);
				}
				catch (Tls13Exception ex)
				{
					throw srfco.dugcx(ex);
				}
			}
		}
		/// <summary>
		/// Always null on the server side and before negotiation; on a client it returns
		/// wbnlg.rgvsq() from the session.
		/// </summary>
		public byte[] ysxzt()
		{
			try
			{
				if (tyybu.ozrme == TlsConnectionEnd.Server)
				{
					return null;
				}
				return sessionInfo.ymqrf ? null : sessionInfo.samlg((itvww info) => info.pvflo).fnztw((itvww info) => info.wbnlg.rgvsq()).isiry(null);
			}
			catch (Tls13Exception ex)
			{
				throw srfco.dugcx(ex);
			}
		}
		/// <summary>
		/// Empty strings become null, so callers see only null or a non-empty value.
		/// </summary>
		public string aawlw
		{
			get
			{
				try
				{
					return sessionInfo.samlg((itvww info) => info.pvflo).fnztw((itvww info) => string.IsNullOrEmpty(info.abbcg) ? null : info.abbcg).fpnft(() => null);
				}
				catch (Tls13Exception ex)
				{
					throw srfco.dugcx(ex);
				}
			}
		}
		/// <summary>
		/// Null when there is no session or no chain.
		/// </summary>
		public yzwyl gojba
		{
			get
			{
				try
				{
					return sessionInfo.samlg((itvww info) => info.pvflo).fnztw((itvww info) => info.rsyss.fnztw((qeqln chain) => chain.kusyj).qomcx())
						.qomcx()
						.isiry(null);
				}
				catch (Tls13Exception ex)
				{
					throw srfco.dugcx(ex);
				}
			}
		}
		/// <summary>
		/// Null when there is no session or no chain.
		/// </summary>
		public yzwyl bwyiu
		{
			get
			{
				try
				{
					return sessionInfo.samlg((itvww info) => info.pvflo).fnztw((itvww info) => info.rsyss.fnztw((qeqln chain) => chain.iuqwm).qomcx())
						.qomcx()
						.isiry(null);
				}
				catch (Tls13Exception ex)
				{
					throw srfco.dugcx(ex);
				}
			}
		}
		/// <summary>
		/// True from the moment NegotiateCoreAsync installs the channel, before the handshake
		/// finishes, until DetachSecureChannel runs.
		/// </summary>
		public bool hwdbx => secureChannel.pdpna;
		public TlsConnectionEnd ymskc => tyybu.ozrme;
		public rajse erhey => rajse.smirq;
		/// <summary>
		/// The setter refuses a change while the current parameters are in use (cwygz). null
		/// becomes a new default aqesf, and a value already in use is stored via qlfdd instead of
		/// directly.
		/// </summary>
		public aqesf tyybu
		{
			get
			{
				return parameters;
			}
			set
			{
				if (parameters != null && parameters.cwygz)
				{
					throw new InvalidOperationException("Cannot change parameters that are being used for a socket at the moment.");
				}
				if (value == null)
				{
					value = new aqesf();
				}
				parameters = (value.cwygz ? value.qlfdd() : value);
			}
		}
		public nqhzu fvndd
		{
			get
			{
				return callbackHandler;
			}
			set
			{
				callbackHandler = value;
			}
		}
		public elopt xeiiq => throw new NotImplementedException();
		/// <summary>
		/// Asks the probe, which counts the secure channel's buffer once one is attached.
		/// </summary>
		public int zzcsj
		{
			get
			{
				try
				{
					return GetAvailable();
				}
				catch (Tls13Exception ex)
				{
					throw srfco.dugcx(ex);
				}
			}
		}
		public string qxvpl => null;
		public bool fbbkg(int microSeconds)
		{
			return Poll(microSeconds, pxrsx.torsh);
		}
		/// <summary>
		/// Endpoints that are not IPEndPoint, or that have no address, clear the server name.
		/// </summary>
		private void SetServerNameFromEndPoint(EndPoint endPoint)
		{
			IPEndPoint iPEndPoint = endPoint as IPEndPoint;
			targetHost = ((iPEndPoint == null || iPEndPoint.Address == null) ? default(cpslj) : new cpslj(iPEndPoint.Address.ToString()));
		}
		/// <summary>
		/// Replaces sessionInfo with a new ybhhs that is also passed to the handshake as
		/// ngomr.djiha, so the session properties read what the handshake records.
		/// NegotiateCoreAsync relies on this before setting rmvcg.
		/// </summary>
		private gmkqw CreateHandshakeOptions()
		{
			sessionInfo = new ybhhs
			{
				mnnhd = context.jrnaj
			};
			aqesf.wojro cipherSettings = parameters.sfkhh();
			aqesf.pqarw groupSettings = parameters.tlnzm();
			mepqk<hlcie> namedGroups = groupSettings.lkxyj;
			// An empty group list or signature-algorithm list ends the attempt with a fatal
			// HandshakeFailure before any channel exists.
			if (namedGroups.nknkp)
			{
				throw new srfco(afddr.Fatal, sdaxt.HandshakeFailure, "Unable to use TLS 1.3. No usable named groups are available.", null);
			}
			mepqk<puofs> signatureAlgorithms = parameters.mxpdi().bhhhy;
			if (signatureAlgorithms.nknkp)
			{
				throw new srfco(afddr.Fatal, sdaxt.HandshakeFailure, "All usable signature algorithms have been disabled.", null);
			}
			aedwa<jqotm> cipherSuites = ipqmt.tupyg(parameters);
			// Certificates come from zjngc only when it is set and llfma holds; otherwise an empty
			// collection is offered.
			aedwa<qhgpd> certificates = ((parameters.zjngc != null && parameters.zjngc.llfma) ? ((aedwa<qhgpd>)parameters.zjngc.byazw.woppo()) : nhmtl.djldz<qhgpd>());
			mqczf validator = new mqczf(context, parameters);
			jorzk certificateRequestHandler = new jorzk(parameters);
			gmkqw options = new gmkqw(cipherSettings.jmomx, cipherSettings.wxwqb, groupSettings.mekqy, groupSettings.vvphg, signatureAlgorithms);
			options.hreki = cipherSuites;
			cpslj hostName;
			// An explicit name in parameters takes precedence over the name captured by Connect.
			if (!string.IsNullOrEmpty(parameters.vagbs))
			{
				hostName = new cpslj(parameters.vagbs);
			}
			else
			{
				hostName = targetHost;
			}
			options.rdrbt = hostName;
			options.cigza = parameters;
			options.suxtm = true;
			options.ldqtf = certificates;
			options.rpgcn = parameters.mdpqh();
			options.cwkvh = parameters.fwhgp;
			// One validator instance fills both qzexv and txapa.
			options.ngomr.qzexv = validator;
			options.ngomr.txapa = validator;
			options.ngomr.uoblm = certificateRequestHandler;
			options.ngomr.djiha = sessionInfo;
			return options;
		}
		/// <summary>
		/// Leaves lastSecureChannel untouched, so later disposal still reaches the channel.
		/// </summary>
		private void DetachSecureChannel()
		{
			secureChannel = uhxue<rcwtv>.dygwr;
			if (availabilityProbe != null)
			{
				availabilityProbe.cedlz = null;
			}
		}
		/// <summary>
		/// The APM connect calls need the base socket to implement nlves.
		/// </summary>
		private nlves GetAsyncSocket()
		{
			if (asyncSocket == null)
			{
				throw new NotSupportedException(NotSupportedBySocketTypeMessage);
			}
			return asyncSocket;
		}
		private int GetAvailable()
		{
			Task<int> task = availabilityProbe.axtab();
			grbml.rwfwv(task);
			return task.Result;
		}
		/// <summary>
		/// Returns 1 when kajvz.sogcf reports zdatu for the base socket or data is buffered, else
		/// 0, cast to ufkch.
		/// </summary>
		public ufkch obmoj()
		{
			try
			{
				int result;
				if (kajvz.sogcf(baseSocket) == ufkch.zdatu || HasAvailableData())
				{
					result = 1;
				}
				else
				{
					result = 0;
				}
				return (ufkch)result;
			}
			catch (Tls13Exception ex)
			{
				throw srfco.dugcx(ex);
			}
		}
		private bool HasAvailableData()
		{
			return GetAvailable() > 0;
		}
		public IAsyncResult gdvos(EndPoint remoteEP, AsyncCallback callback, object state)
		{
			SetServerNameFromEndPoint(remoteEP);
			return GetAsyncSocket().gdvos(remoteEP, callback, state);
		}
		public IAsyncResult yoked(string serverName, int serverPort, AsyncCallback callback, object state)
		{
			targetHost = new cpslj(serverName);
			return GetAsyncSocket().yoked(serverName, serverPort, callback, state);
		}
		/// <summary>
		/// GetAsyncSocket is called only for its NotSupportedException check.
		/// </summary>
		public void oljak(IAsyncResult asyncResult)
		{
			GetAsyncSocket();
			asyncSocket.oljak(asyncResult);
		}
		public IAsyncResult ybvuj(utbsj listener, AsyncCallback callback, object state)
		{
			throw new NotSupportedException("This method is no longer supported.");
		}
		public EndPoint lglgy(IAsyncResult asyncResult)
		{
			throw new NotSupportedException("This method is no longer supported.");
		}
		public IAsyncResult awpku(AsyncCallback callback, object state)
		{
			throw new NotSupportedException("This method is no longer supported.");
		}
		public utbsj azfnw(IAsyncResult asyncResult)
		{
			throw new NotSupportedException("This method is no longer supported.");
		}
		/// <summary>
		/// socketFlags is not used. The plain path gets the same Timeout bound as Send.
		/// </summary>
		public IAsyncResult btptv(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			mepqk<byte> segment = tsajv.hrcak(buffer, offset, size);
			try
			{
				Task task = (secureChannel.pdpna ? ((upgvv)secureChannel.woppo()).glzdy(segment) : ((upgvv)transportChannel).glzdy(segment).WaitAsync(TimeSpan.FromMilliseconds(Timeout)));
				return qkgxh.kgohp(callback, state, task);
			}
			catch (Tls13Exception ex)
			{
				throw srfco.dugcx(ex);
			}
		}
		public int fjelc(IAsyncResult asyncResult)
		{
			try
			{
				return qkgxh.ycwby<int>(asyncResult);
			}
			catch (Tls13Exception ex)
			{
				throw srfco.dugcx(ex);
			}
		}
		/// <summary>
		/// Reads straight from the channel, so unlike Receive it neither finishes pendingRead nor
		/// checks the end-of-stream and receive-shutdown flags.
		/// </summary>
		public IAsyncResult touqz(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			mepqk<byte> segment = tsajv.hrcak(buffer, offset, size);
			try
			{
				Task task = (secureChannel.pdpna ? ((upzhh)secureChannel.woppo()).awcpv(segment) : ((upzhh)transportChannel).awcpv(segment).WaitAsync(TimeSpan.FromMilliseconds(Timeout)));
				return qkgxh.kgohp(callback, state, task);
			}
			catch (Tls13Exception ex)
			{
				throw srfco.dugcx(ex);
			}
		}
		public int wlpkd(IAsyncResult asyncResult)
		{
			try
			{
				return qkgxh.ycwby<int>(asyncResult);
			}
			catch (Tls13Exception ex)
			{
				throw srfco.dugcx(ex);
			}
		}
		/// <summary>
		/// APM form of zkixa; ggomk completes it.
		/// </summary>
		public IAsyncResult xezjo(AsyncCallback callback, object state)
		{
			Task task = zkixa();
			return qkgxh.kgohp(callback, state, task);
		}
		public void ggomk(IAsyncResult asyncResult)
		{
			qkgxh.rlned(asyncResult);
		}
		public async Task zkixa()
		{
			await NegotiateCoreAsync().ConfigureAwait(false);
		}
		public Task<depqz<oktxg>> aoddu()
		{
			return NegotiateCoreAsync();
		}
		/// <summary>
		/// Only valid after NegotiateCoreAsync has installed a channel.
		/// </summary>
		public Task pebig()
		{
			if (secureChannel.ymqrf)
			{
				throw new InvalidOperationException("Cannot send session ticket because the connection has not been secured. Call NegotiateAsync method first.");
			}
			try
			{
				return secureChannel.woppo().jabif();
			}
			catch (Tls13Exception ex)
			{
				throw srfco.dugcx(ex);
			}
			catch (ObjectDisposedException)
			{
				throw new OperationCanceledException();
			}
		}
		/// <summary>
		/// Because ReceiveCoreAsync is not async, a receive-shutdown error is thrown directly
		/// rather than through the returned task.
		/// </summary>
		public Task<int> awcpv(ArraySegment<byte> buffer)
		{
			return ReceiveCoreAsync(buffer.Array, buffer.Offset, buffer.Count);
		}
		public async Task<int> glzdy(ArraySegment<byte> buffer)
		{
			try
			{
				return await SendCoreAsync(buffer.Array, buffer.Offset, buffer.Count).ConfigureAwait(false);
			}
			catch (Tls13Exception ex)
			{
				throw srfco.dugcx(ex);
			}
			catch (ObjectDisposedException)
			{
				throw new OperationCanceledException();
			}
		}
		/// <summary>
		/// Shuts down only the send direction.
		/// </summary>
		public async Task xgajd()
		{
			try
			{
				await ShutdownCoreAsync(SocketShutdown.Send).ConfigureAwait(false);
			}
			catch (Tls13Exception ex)
			{
				throw srfco.dugcx(ex);
			}
		}
		private async Task<depqz<oktxg>> NegotiateCoreAsync()
		{
			// uhscs sets the flag and yields false if it was already set, so negotiation is
			// one-shot even after a failed first attempt.
			if (!negotiationStarted.uhscs())
			{
				throw new InvalidOperationException("Socket is already secured.");
			}
			// Options are built after znict replaces the parameters and cgsdg runs on them, so the
			// handshake sees the prepared instance.
			parameters = parameters.znict();
			parameters.cgsdg();
			gmkqw options = CreateHandshakeOptions();
			euxbw channelSettings = new euxbw(tyybu.ozrme == TlsConnectionEnd.Client ? slhje.Client : slhje.Server, timeouts, ipqmt.tupyg(parameters), options.ngomr);
			ljkxt channel = new ljkxt(transportChannel, connectionContext, logger, channelSettings);
			// The probe and both channel fields switch before the handshake runs, so hwdbx is
			// already true and Poll and Receive route through the channel during it.
			availabilityProbe.cedlz = channel;
			secureChannel = lastSecureChannel = channel;
			sessionInfo.woppo().rmvcg = channel.aafev;
			depqz<oktxg> result = await channel.btihg(options).ConfigureAwait(false);
			// The negotiated cipher is logged only when result.fqseh holds.
			if (result.fqseh)
			{
				jpoyj.zecuc(logger, fqkvi.Info, "TLS", "Connection secured using cipher: {0}.", fwcdf);
			}
			return result;
		}
		/// <summary>
		/// The segment check in tsajv.hrcak runs first and synchronously. After end of stream, the
		/// shared hcrrp.snums task is returned and no read happens.
		/// </summary>
		private Task<int> ReceiveCoreAsync(byte[] buffer, int offset, int count)
		{
			mepqk<byte> segment = tsajv.hrcak(buffer, offset, count);
			if (receiveShutdown.crhty)
			{
				throw new srfco("Could not receive data. (Receive) channel is invalid/disposed.");
			}
			return endOfStream.crhty ? hcrrp.snums : ReceiveInternalAsync(buffer, offset, count, segment);
		}
		private async Task<int> ReceiveInternalAsync(byte[] buffer, int offset, int count, mepqk<byte> segment)
		{
			try
			{
				// A poll-started read is finished first, bounded by timeouts.kzieu while still
				// running; its count is discarded.
				if (pendingRead != null)
				{
					if (pendingRead.IsCompleted)
					{
						await pendingRead.ConfigureAwait(false);
					}
					else
					{
						await pendingRead.WaitAsync(timeouts.kzieu).ConfigureAwait(false);
					}
					pendingRead = null;
				}
				// Before negotiation the base socket is read synchronously, and its count is
				// wrapped by grbml.upkbo.
				int received = await (secureChannel.pdpna ? ((upzhh)secureChannel.woppo()).awcpv(segment) : grbml.upkbo(baseSocket.Receive(buffer, offset, count, SocketFlags.None))).ConfigureAwait(false);
				// Zero marks end of stream, so later receives return without touching the socket.
				if (received == 0)
				{
					endOfStream.uhscs();
				}
				return received;
			}
			catch (Tls13Exception ex)
			{
				throw srfco.dugcx(ex);
			}
			catch (ObjectDisposedException)
			{
				throw new OperationCanceledException();
			}
		}
		/// <summary>
		/// Plain sends are bounded through WaitAsync, which throws TimeoutException after Timeout
		/// milliseconds. Secure sends rely on the channel's own timeouts.
		/// </summary>
		private Task<int> SendCoreAsync(byte[] buffer, int offset, int count)
		{
			mepqk<byte> segment = tsajv.hrcak(buffer, offset, count);
			if (!secureChannel.pdpna)
			{
				return ((upgvv)transportChannel).glzdy(segment).WaitAsync(TimeSpan.FromMilliseconds(Timeout));
			}
			return ((upgvv)secureChannel.woppo()).glzdy(segment);
		}
		private async Task ShutdownCoreAsync(SocketShutdown how)
		{
			try
			{
				// Receive only sets the flag; nothing is sent or shut down on the wire.
				if (how == SocketShutdown.Receive)
				{
					receiveShutdown.uhscs();
					return;
				}
				// Send and Both go to the secure channel's xgajd when secured, otherwise to the
				// base socket through fznsz.chjzw.
				if (secureChannel.pdpna)
				{
					await ((upgvv)secureChannel.woppo()).xgajd().ConfigureAwait(false);
				}
				else
				{
					fznsz.chjzw(() => baseSocket.Shutdown(how));
				}
			}
			finally
			{
				// Both also blocks receives. This is set in finally so it holds even if shutting
				// down the send side throws.
				if (how == SocketShutdown.Both)
				{
					receiveShutdown.uhscs();
				}
			}
		}
		/// <summary>
		/// Mirrors Close, with asynchronous disposal of the channel and context.wzsnm for an owned
		/// context.
		/// </summary>
		public async ValueTask DisposeAsync()
		{
			try
			{
				DetachSecureChannel();
				if (lastSecureChannel.pdpna)
				{
					await ((IAsyncDisposable)lastSecureChannel.woppo()).DisposeAsync().ConfigureAwait(false);
				}
				else
				{
					baseSocket.Close();
				}
				if (ownsContext)
				{
					await context.wzsnm().ConfigureAwait(false);
				}
			}
			catch (Tls13Exception ex)
			{
				throw srfco.dugcx(ex);
			}
		}
		/// <summary>
		/// Before negotiation, and for any type other than qlxtj, the fallback acgkd.qgrwb is
		/// returned. For qlxtj the value comes from the gojba certificate's iujkb with serbf.sgggi,
		/// falling back when either is missing.
		/// </summary>
		public acgkd qoqvc(serbf bindingSpecification)
		{
			if (bindingSpecification == null)
			{
				throw new ArgumentNullException("bindingSpecification");
			}
			pmfxe bindingType = bindingSpecification.xxxze;
			if (!hwdbx)
			{
				return acgkd.qgrwb(bindingSpecification);
			}
			if (bindingType == pmfxe.qlxtj)
			{
				yzwyl certificate = gojba;
				if (certificate != null && certificate.iujkb != null)
				{
					return certificate.iujkb.xykfq(serbf.sgggi);
				}
				return acgkd.qgrwb(bindingSpecification);
			}
			return acgkd.qgrwb(bindingSpecification);
		}
		/// <summary>
		/// True only when secured and the type is in SupportedBindingTypes, which holds qlxtj
		/// alone.
		/// </summary>
		public bool nfbyq(serbf bindingSpecification)
		{
			if (bindingSpecification == null)
			{
				throw new ArgumentNullException("bindingSpecification");
			}
			return hwdbx && SupportedBindingTypes.bhcic(bindingSpecification.xxxze);
		}
		/// <summary>
		/// Builds a specification from the type and defers to qoqvc.
		/// </summary>
		public acgkd srjxg(pmfxe bindingType)
		{
			return qoqvc(serbf.dmizh(bindingType));
		}
		/// <summary>
		/// Builds a specification from the type and defers to nfbyq.
		/// </summary>
		public bool ybxkj(pmfxe bindingType)
		{
			return nfbyq(serbf.dmizh(bindingType));
		}
		/// <summary>
		/// Shared by all instances as the starting value of pendingRead.
		/// </summary>
		private static readonly Task<int> InitialReadTask = hcrrp.lcbsf(1);
		private static mepqk<pmfxe> SupportedBindingTypes = tsajv.plpum(pmfxe.qlxtj);
	}
}
