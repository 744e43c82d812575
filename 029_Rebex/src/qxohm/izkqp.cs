/*
 * Wraps an inner lqouy socket and can layer a TLS session (kcnwm) over a channel (liquu) that is
 * handed in through toead. Until StartNegotiation creates the session, sends and receives go
 * straight to that channel through rgtoy, bounded by the Timeout value; afterwards they go through
 * the session. Synchronous members start the async core and block on it with tqbsg.njkft, and each
 * TimeoutException is rewrapped by WrapTimeout, which produces an odptq once a session exists. The
 * channel is set only by toead, so it must run before raw I/O, negotiation or closing without a
 * session. Close and DisposeAsync share one flag, so the session or channel is disposed only once.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using ayggs;
namespace qxohm
{
	/// <summary>
	/// Exposes both blocking members and Task or IAsyncResult members over the same state; every
	/// path reads tlsSession into a local first and works on that copy.
	/// </summary>
	internal class izkqp : bzyhh, lqouy, fuavp, System.IDisposable, ohjyy, bqmxo, govhc, System.IAsyncDisposable, liquu, bkwim, ukxnj, ofong
	{
		/// <summary>
		/// Handed out as one shared static instance through grhfp; each hyjyl call builds a new
		/// izkqp with the default constructor.
		/// </summary>
		private class SocketFactory : mpqho
		{
			public lqouy hyjyl()
			{
				return new izkqp();
			}
		}

		/// <summary>
		/// Binding kinds that hqowk reports as supported while a session exists; pesgt builds data
		/// for exactly these two.
		/// </summary>
		private static mdess<yfycq> supportedBindings = kfwvs.yfksn(new yfycq[]
		{
			yfycq.TlsUnique,
			yfycq.TlsServerEndPoint
		});

		private static SocketFactory factory = new SocketFactory();

		/// <summary>
		/// Used for connecting, endpoints, timeouts, polling and the shutdown path without a
		/// session; payload bytes move through channel or the session instead.
		/// </summary>
		private lqouy innerSocket;

		/// <summary>
		/// Null until StartNegotiation and cleared again by oqyuc, Close and DisposeAsync; the
		/// session-related getters return null or a default while it is null.
		/// </summary>
		private kcnwm tlsSession;

		/// <summary>
		/// Set before anything is disposed and never reset, so later Close, Dispose or DisposeAsync
		/// calls return at once.
		/// </summary>
		private bool isClosed;

		private imshs tlsParameters;

		private skzcs logWriter;

		private string targetHost;

		/// <summary>
		/// Transport for raw I/O before negotiation and the one handed to the session when it is
		/// created.
		/// </summary>
		private liquu channel;

		private egiha owner;

		private amxua socketState;

		/// <summary>
		/// Identifier passed to the log writer; the constructor takes it from the inner socket's
		/// hash code, or from this object's own when there is no inner socket.
		/// </summary>
		private int instanceId;

		private readonly niunj timeouts = new niunj(-1);

		internal int tcfhu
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

		/// <summary>
		/// Unwraps innerSocket through udyfx and returns its Socket, falling back to null through
		/// wotzn.
		/// </summary>
		public Socket bfztv
		{
			get
			{
				udyfx.ayzqi info = udyfx.ahwbs(innerSocket);
				awihe<Socket> socket = info.shskw;
				return socket.wotzn(null);
			}
		}

		/// <summary>
		/// The begin/end connect members need the inner socket to implement bzyhh; any other socket
		/// type makes them throw NotSupportedException.
		/// </summary>
		private bzyhh GetDraterior()
		{
			if (innerSocket is bzyhh result)
			{
				return result;
			}
			throw new NotSupportedException(global::fb.fq(436));
		}

		/// <summary>
		/// The setter records the value in timeouts and pushes the resulting ojjwb to the inner
		/// socket when there is one.
		/// </summary>
		public int Timeout
		{
			get
			{
				return timeouts.yjbdi;
			}
			set
			{
				timeouts.zyovj(value);
				lqouy socket = innerSocket;
				if (socket != null)
				{
					socket.Timeout = timeouts.ojjwb;
				}
			}
		}

		/// <summary>
		/// The setter records a receive timeout, then sets ReceiveTimeout on the underlying Socket
		/// when frocm reports one exists, and otherwise falls back to the inner socket's single
		/// Timeout.
		/// </summary>
		public int iisdd
		{
			get
			{
				return timeouts.yjbdi;
			}
			set
			{
				timeouts.hdldk(value);
				udyfx.ayzqi info = udyfx.ahwbs(innerSocket);
				awihe<Socket> socket = info.shskw;
				if (socket.frocm)
				{
					socket.pohoi().ReceiveTimeout = timeouts.ojjwb;
					return;
				}
				innerSocket.Timeout = timeouts.ojjwb;
			}
		}

		/// <summary>
		/// Send-side counterpart of iisdd: it reads qxddo, records through dcdrt and applies syqqq
		/// to SendTimeout or, failing that, to the inner socket's Timeout.
		/// </summary>
		public int smtdt
		{
			get
			{
				return timeouts.qxddo;
			}
			set
			{
				timeouts.dcdrt(value);
				udyfx.ayzqi info = udyfx.ahwbs(innerSocket);
				awihe<Socket> socket = info.shskw;
				if (socket.frocm)
				{
					socket.pohoi().SendTimeout = timeouts.syqqq;
					return;
				}
				innerSocket.Timeout = timeouts.syqqq;
			}
		}

		public EndPoint RemoteEndPoint => innerSocket.RemoteEndPoint;

		public EndPoint LocalEndPoint => innerSocket.LocalEndPoint;

		public xdspx zwkxt => new xdspx(innerSocket);

		/// <summary>
		/// With a session this blocks until the session's oxjxz task completes and returns its
		/// result; without one it reports the inner socket's state.
		/// </summary>
		public bool Connected
		{
			get
			{
				kcnwm session = tlsSession;
				if (session != null)
				{
					tqbsg.njkft(session.oxjxz);
					return session.oxjxz.Result;
				}
				return innerSocket.Connected;
			}
		}

		/// <summary>
		/// Blocks on socketState.gsrmx and returns its result.
		/// </summary>
		public int adbbx
		{
			get
			{
				Task<int> task = socketState.gsrmx();
				tqbsg.njkft(task);
				return task.Result;
			}
		}

		/// <summary>
		/// Returns zopny if the inner socket already reports it, or if a session exists and either
		/// qtxdo is set or fvghp is above zero; otherwise mmavo.
		/// </summary>
		public wsqrn xgjzp()
		{
			wsqrn state = kvibo.ackrr(innerSocket);
			if (state == wsqrn.zopny)
			{
				return wsqrn.zopny;
			}
			kcnwm session = tlsSession;
			if (session != null)
			{
				if (session.qtxdo)
				{
					return wsqrn.zopny;
				}
				if (session.fvghp > 0)
				{
					return wsqrn.zopny;
				}
			}
			return wsqrn.mmavo;
		}

		/// <summary>
		/// Without a session this is the inner socket's Poll. With one it loops: fvghp above zero
		/// gives true; while qtxdo is false, ipnfl equal to wexax gives true and a failed inner
		/// Poll gives false; otherwise it waits for session.zmgdl and checks again. Each pass can
		/// spend up to microSeconds in the inner Poll, so the total wait can exceed it.
		/// </summary>
		public bool Poll(int microSeconds, ptpgp mode)
		{
			kcnwm session = tlsSession;
			if (session == null)
			{
				return innerSocket.Poll(microSeconds, mode);
			}
			while (true)
			{
				if (session.fvghp > 0)
				{
					return true;
				}
				if (!session.qtxdo)
				{
					if (session.ipnfl == xrteu.wexax)
					{
						return true;
					}
					if (!innerSocket.Poll(microSeconds, mode))
					{
						return false;
					}
				}
				tqbsg.njkft(session.zmgdl());
			}
		}

		bool fuavp.uhytg(int microSeconds)
		{
			return Poll(microSeconds, ptpgp.zvfuq);
		}

		/// <summary>
		/// The Obsolete attribute with true turns any compiled use into an error; at run time it
		/// returns the session's hoeji or null.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
		public string tbwwa
		{
			get
			{
				kcnwm session = tlsSession;
				if (session != null)
				{
					return session.hoeji;
				}
				return null;
			}
		}

		public qytvz bywoh
		{
			get
			{
				kcnwm session = tlsSession;
				if (session != null)
				{
					return session.obqdo();
				}
				return null;
			}
		}

		/// <summary>
		/// Returns nscdu when there is no session; WriteTlsDebug logs this value when the session
		/// becomes secured, and rdkik and dpfxv read the session's auapz directly.
		/// </summary>
		public dsjxh ndifn
		{
			get
			{
				kcnwm session = tlsSession;
				if (session != null)
				{
					return session.auapz;
				}
				return dsjxh.nscdu;
			}
		}

		/// <summary>
		/// The same session value serves as TlsUnique binding data in pesgt.
		/// </summary>
		public byte[] xqokr()
		{
			kcnwm session = tlsSession;
			if (session != null)
			{
				return session.zkwre;
			}
			return null;
		}

		public string cozvn
		{
			get
			{
				kcnwm session = tlsSession;
				if (session != null)
				{
					return session.kzoio;
				}
				return null;
			}
		}

		/// <summary>
		/// pesgt reads this certificate to build TlsServerEndPoint binding data.
		/// </summary>
		public soedl xigax
		{
			get
			{
				kcnwm session = tlsSession;
				if (session != null)
				{
					return session.cdfge;
				}
				return null;
			}
		}

		public soedl vojth
		{
			get
			{
				kcnwm session = tlsSession;
				if (session != null)
				{
					return session.ralfk;
				}
				return null;
			}
		}

		public bool qhwny
		{
			get
			{
				if (tlsSession == null)
				{
					return false;
				}
				return true;
			}
		}

		public TlsConnectionEnd oaqzo => tlsParameters.adfqm;

		public hhfzs ufwvg => hhfzs.nkolm;

		/// <summary>
		/// Once the current parameters report rdoqi they cannot be replaced. A null value becomes a
		/// new imshs, and a value reporting rdoqi is stored as its tqhck() result instead of
		/// itself.
		/// </summary>
		public imshs fhmwz
		{
			get
			{
				return tlsParameters;
			}
			set
			{
				if (tlsParameters.rdoqi)
				{
					throw new InvalidOperationException(global::fb.fq(371));
				}
				if (value == null)
				{
					value = new imshs();
				}
				if (value.rdoqi)
				{
					tlsParameters = value.tqhck();
					return;
				}
				tlsParameters = value;
			}
		}

		/// <summary>
		/// Event value 1 logs a fixed message and Alert events are dropped. The group is the upper
		/// 16 bits, so a value of 0x30001 gives group 3. StateChange events log only on Secured,
		/// writing the negotiated ndifn and a Debug dump of the session's oaisb bytes. Other groups
		/// log group name, colon, event name and a level suffix, at Error when direction is bfraf
		/// and Info otherwise.
		/// </summary>
		private void WriteTlsDebug(TlsDebugEventType eventType, nbeql level, qhnwf direction)
		{
			if ((int)eventType == 1)
			{
				logWriter.xtgvn(gmzpx.Error, typeof(egiha), innerSocket.GetHashCode(), global::fb.fq(62060), global::fb.fq(266));
				return;
			}
			if (eventType == TlsDebugEventType.Alert)
			{
				return;
			}
			TlsDebugEventGroup tlsDebugEventGroup = (TlsDebugEventGroup)((int)eventType >> 16);
			StringBuilder stringBuilder = new StringBuilder();
			// The Info group only adds a prefix and then falls through to the shared formatting
			// below.
			if (tlsDebugEventGroup == TlsDebugEventGroup.Info)
			{
				stringBuilder.Append(global::fb.fq(280));
			}
			else if (tlsDebugEventGroup == TlsDebugEventGroup.StateChange)
			{
				if (eventType == TlsDebugEventType.Secured)
				{
					logWriter.xtgvn(gmzpx.Error, typeof(egiha), innerSocket.GetHashCode(), global::fb.fq(62060), njspg.nvdan(global::fb.fq(274), ndifn));
					byte[] sessionData = tlsSession.oaisb;
					logWriter.agkor(gmzpx.Debug, typeof(egiha), innerSocket.GetHashCode(), global::fb.fq(62060), global::fb.fq(244), sessionData, 0, sessionData.Length);
				}
				return;
			}
			stringBuilder.Append(GetGroupName(tlsDebugEventGroup));
			stringBuilder.Append(':');
			stringBuilder.Append(GetEventName(eventType));
			if (level == nbeql.tqeud)
			{
				stringBuilder.Append(global::fb.fq(199));
			}
			else if (level == nbeql.cjmaa)
			{
				stringBuilder.Append(global::fb.fq(220));
			}
			logWriter.xtgvn((direction == qhnwf.bfraf) ? gmzpx.Error : gmzpx.Info, typeof(egiha), tcfhu, global::fb.fq(62060), stringBuilder.ToString());
		}

		/// <summary>
		/// Groups outside the listed cases get a fixed prefix followed by the group's own ToString
		/// text.
		/// </summary>
		private static string GetGroupName(TlsDebugEventGroup group)
		{
			string result = group switch
			{
				TlsDebugEventGroup.Info => global::fb.fq(43053), 
				TlsDebugEventGroup.HandshakeMessage => global::fb.fq(173), 
				TlsDebugEventGroup.Alert => global::fb.fq(188), 
				TlsDebugEventGroup.StateChange => global::fb.fq(182), 
				TlsDebugEventGroup.CipherSpec => global::fb.fq(130), 
				_ => global::fb.fq(159) + group, 
			};
			return result;
		}

		private static string GetEventName(TlsDebugEventType eventType)
		{
			switch (eventType)
			{
			case TlsDebugEventType.HelloRequest:
				return global::fb.fq(92);
			case TlsDebugEventType.ClientHello:
				return global::fb.fq(2729);
			case TlsDebugEventType.ServerHello:
				return global::fb.fq(1367);
			case TlsDebugEventType.Certificate:
				return global::fb.fq(1168);
			case TlsDebugEventType.ServerKeyExchange:
				return global::fb.fq(2028);
			case TlsDebugEventType.CertificateRequest:
				return global::fb.fq(1055);
			case TlsDebugEventType.ServerHelloDone:
				return global::fb.fq(47);
			case TlsDebugEventType.CertificateVerify:
				return global::fb.fq(1132);
			case TlsDebugEventType.ClientKeyExchange:
				return global::fb.fq(63);
			case TlsDebugEventType.Finished:
				return global::fb.fq(13);
			case TlsDebugEventType.UnknownHandshakeMessage:
				return global::fb.fq(4);
			case TlsDebugEventType.Alert:
				return global::fb.fq(188);
			case TlsDebugEventType.ChangeCipherSpec:
				return global::fb.fq(969);
			case TlsDebugEventType.Negotiating:
				return global::fb.fq(1004);
			case TlsDebugEventType.Secured:
				return global::fb.fq(1016);
			case TlsDebugEventType.Closed:
				return global::fb.fq(1008);
			}
			// Raw values 1, 2 and 4 are reached only when no named case above matched.
			switch ((int)eventType)
			{
			case 1:
				return global::fb.fq(145);
			case 2:
				return global::fb.fq(123);
			case 4:
				return global::fb.fq(72);
			}
			return global::fb.fq(984) + eventType;
		}

		/// <summary>
		/// fflmf, zxqik and qieaf share the same gate, a writer being present with liqnj at most
		/// Error, and format only the event, level and direction; the alert and buffer arguments
		/// are not logged.
		/// </summary>
		internal void fflmf(TlsDebugEventType eventType, nbeql level, qhnwf direction)
		{
			skzcs writer = logWriter;
			if (writer != null && logWriter.liqnj <= gmzpx.Error)
			{
				WriteTlsDebug(eventType, level, direction);
			}
		}

		internal void zxqik(TlsDebugEventType eventType, nbeql level, qhnwf direction, wgsqq alert)
		{
			skzcs writer = logWriter;
			if (writer != null && logWriter.liqnj <= gmzpx.Error)
			{
				WriteTlsDebug(eventType, level, direction);
			}
		}

		internal void qieaf(TlsDebugEventType eventType, nbeql level, qhnwf direction, byte[] buffer, int offset, int count)
		{
			skzcs writer = logWriter;
			if (writer != null && logWriter.liqnj <= gmzpx.Error)
			{
				WriteTlsDebug(eventType, level, direction);
			}
		}

		public izkqp()
			: this((lqouy)new lxbam())
		{
		}

		/// <summary>
		/// The address family is ignored; this behaves like the parameterless constructor.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public izkqp(AddressFamily addressFamily)
			: this()
		{
		}

		/// <summary>
		/// The wrapping lxbam is built first, then the socket must be a blocking TCP stream socket
		/// or an ArgumentException is thrown.
		/// </summary>
		public izkqp(Socket socket)
			: this((lqouy)new lxbam(socket))
		{
			SocketType socketType = socket.SocketType;
			if (socketType != SocketType.Stream)
			{
				throw new ArgumentException(global::fb.fq(52637), global::fb.fq(47331));
			}
			if (!socket.Blocking)
			{
				throw new ArgumentException(global::fb.fq(52594), global::fb.fq(47331));
			}
			if (socket.ProtocolType != ProtocolType.Tcp)
			{
				throw new ArgumentException(global::fb.fq(52522), global::fb.fq(47331));
			}
		}

		/// <summary>
		/// Every constructor ends here; socketState is derived from the same inner socket, and the
		/// TLS parameters start as a fresh imshs.
		/// </summary>
		public izkqp(lqouy socket)
		{
			innerSocket = socket;
			socketState = amxua.vanzq(socket);
			tlsParameters = new imshs();
			tcfhu = ((innerSocket == null) ? GetHashCode() : innerSocket.GetHashCode());
		}

		/// <summary>
		/// This and the overloads below fill in offset 0, the full length or SocketFlags.None and
		/// forward to Send or Receive.
		/// </summary>
		public int qfref(byte[] buffer)
		{
			return Send(buffer, 0, buffer.Length, SocketFlags.None);
		}

		public int fxblm(byte[] buffer, SocketFlags socketFlags)
		{
			return Send(buffer, 0, buffer.Length, socketFlags);
		}

		public int vmirw(byte[] buffer, int size, SocketFlags socketFlags)
		{
			return Send(buffer, 0, size, socketFlags);
		}

		public int jseob(byte[] buffer, int offset, int size)
		{
			return Send(buffer, offset, size, SocketFlags.None);
		}

		public int sbjdy(ArraySegment<byte> buffer)
		{
			return Send(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}

		public int ebzzu(byte[] buffer)
		{
			return Receive(buffer, 0, buffer.Length, SocketFlags.None);
		}

		public int qmfjk(byte[] buffer, SocketFlags socketFlags)
		{
			return Receive(buffer, 0, buffer.Length, socketFlags);
		}

		public int xahlq(byte[] buffer, int size, SocketFlags socketFlags)
		{
			return Receive(buffer, 0, size, socketFlags);
		}

		public int mvrtr(byte[] buffer, int offset, int size)
		{
			return Receive(buffer, offset, size, SocketFlags.None);
		}

		public int tzdwh(ArraySegment<byte> buffer)
		{
			return Receive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}

		/// <summary>
		/// Blocking negotiation; only after it succeeds is the session published to
		/// socketState.hposx. StartNegotiation assigns tlsSession before the handshake runs, so a
		/// failed handshake leaves it set and a second negotiation attempt throws
		/// InvalidOperationException.
		/// </summary>
		public void bgbyt()
		{
			try
			{
				tqbsg.njkft(StartNegotiation());
				socketState.hposx = tlsSession;
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
		}

		/// <summary>
		/// Negotiates first, then casts the session's auapz.dkpgk() result to eqmvw&lt;uskla&gt;.
		/// </summary>
		public eqmvw<uskla> rdkik()
		{
			bgbyt();
			return (eqmvw<uskla>)tlsSession.auapz.dkpgk();
		}

		/// <summary>
		/// Needs an existing session and runs its pplqs again, the same call that StartNegotiation
		/// ends with.
		/// </summary>
		public void wecaz()
		{
			kcnwm session = tlsSession;
			if (session == null)
			{
				throw new InvalidOperationException(global::fb.fq(979));
			}
			try
			{
				tqbsg.njkft(session.pplqs());
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
		}

		/// <summary>
		/// The field is cleared before the session is closed, and socketState.hposx is reset only
		/// after ibvnl completes; later I/O goes back to the raw channel.
		/// </summary>
		public void oqyuc()
		{
			kcnwm session = tlsSession;
			tlsSession = null;
			if (session == null)
			{
				throw new InvalidOperationException(global::fb.fq(979));
			}
			tqbsg.njkft(session.ibvnl());
			socketState.hposx = null;
		}

		/// <summary>
		/// The setter also updates a live session; StartNegotiation copies the writer into each new
		/// session.
		/// </summary>
		public skzcs jmvot
		{
			get
			{
				return logWriter;
			}
			set
			{
				logWriter = value;
				kcnwm session = tlsSession;
				if (session != null)
				{
					session.udzlu = value;
				}
			}
		}

		public mpqho grhfp => factory;

		/// <summary>
		/// The recorded targetHost is handed to the session at negotiation, so connect first or set
		/// ygfcr before negotiating.
		/// </summary>
		public void Connect(EndPoint remoteEP)
		{
			targetHost = kvibo.djoub(remoteEP);
			innerSocket.Connect(remoteEP);
		}

		public void Connect(string serverName, int serverPort)
		{
			targetHost = serverName;
			innerSocket.Connect(serverName, serverPort);
		}

		public IAsyncResult tygol(EndPoint remoteEP, AsyncCallback callback, object state)
		{
			targetHost = kvibo.djoub(remoteEP);
			return GetDraterior().tygol(remoteEP, callback, state);
		}

		public IAsyncResult durqn(string serverName, int serverPort, AsyncCallback callback, object state)
		{
			targetHost = serverName;
			return GetDraterior().durqn(serverName, serverPort, callback, state);
		}

		public void aovfy(IAsyncResult asyncResult)
		{
			GetDraterior().aovfy(asyncResult);
		}

		/// <summary>
		/// This and the other explicit bzyhh members below always throw NotSupportedException.
		/// </summary>
		EndPoint bzyhh.cqcus(lqouy socket)
		{
			throw new NotSupportedException(global::fb.fq(60659));
		}

		IAsyncResult bzyhh.ckpvg(lqouy socket, AsyncCallback callback, object state)
		{
			throw new NotSupportedException(global::fb.fq(60659));
		}

		EndPoint bzyhh.dbeck(IAsyncResult asyncResult)
		{
			throw new NotSupportedException(global::fb.fq(60659));
		}

		lqouy bzyhh.zrsvt()
		{
			throw new NotSupportedException(global::fb.fq(60659));
		}

		IAsyncResult bzyhh.vsfvg(AsyncCallback callback, object state)
		{
			throw new NotSupportedException(global::fb.fq(60659));
		}

		lqouy bzyhh.txwrd(IAsyncResult asyncResult)
		{
			throw new NotSupportedException(global::fb.fq(60659));
		}

		/// <summary>
		/// Returns size only after the whole range has been written, never a partial count.
		/// </summary>
		public int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			try
			{
				tqbsg.njkft(SendCoreAsync(buffer, offset, size, socketFlags));
				return size;
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
		}

		/// <summary>
		/// APM wrapper: goxpz.dsloo adapts the ohhgc task to the callback and state, and amhyo
		/// collects the result.
		/// </summary>
		public IAsyncResult xwefr(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			Task task = ohhgc(new ArraySegment<byte>(buffer, offset, size));
			return goxpz.dsloo(callback, state, task);
		}

		public int amhyo(IAsyncResult asyncResult)
		{
			try
			{
				return goxpz.lxlwp<int>(asyncResult);
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
		}

		/// <summary>
		/// The count comes from the channel or session read and can be smaller than size.
		/// </summary>
		public int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			try
			{
				Task<int> task = ReceiveCoreAsync(buffer, offset, size, socketFlags);
				tqbsg.njkft(task);
				return task.Result;
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
		}

		/// <summary>
		/// Needs a session and forwards flag to its ptotg, whereas ordinary receives always pass
		/// false.
		/// </summary>
		internal int ubvka(byte[] buffer, int offset, int size, bool flag)
		{
			try
			{
				kcnwm session = tlsSession;
				if (session == null)
				{
					throw new InvalidOperationException(global::fb.fq(946));
				}
				Task<int> task = session.ptotg(buffer, offset, size, flag);
				tqbsg.njkft(task);
				return task.Result;
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
		}

		public IAsyncResult jtrmx(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			Task<int> task = kdmww(new ArraySegment<byte>(buffer, offset, size));
			return goxpz.dsloo(callback, state, task);
		}

		public int fbdmi(IAsyncResult asyncResult)
		{
			try
			{
				return goxpz.lxlwp<int>(asyncResult);
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
		}

		/// <summary>
		/// Begins asynchronous negotiation through cudbp; vxdbk ends it and rewraps timeouts.
		/// </summary>
		public IAsyncResult vyqsa(AsyncCallback callback, object state)
		{
			Task task = cudbp();
			return goxpz.dsloo(callback, state, task);
		}

		public void vxdbk(IAsyncResult asyncResult)
		{
			try
			{
				goxpz.ohtjc(asyncResult);
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
		}

		/// <summary>
		/// With a session the direction is handed to session.ymlfm through vqgbd.lguxv and waited
		/// on; without one the inner socket is shut down through vqgbd.psuki.
		/// </summary>
		public void Shutdown(SocketShutdown how)
		{
			kcnwm session = tlsSession;
			jmvot?.xtgvn(gmzpx.Verbose, typeof(egiha), tcfhu, global::fb.fq(62060), global::fb.fq(894));
			if (session != null)
			{
				vqgbd.lguxv(new Func<SocketShutdown, Task>(session.ymlfm), how).Wait();
			}
			else
			{
				vqgbd.psuki(() => innerSocket.Shutdown(how));
			}
		}

		/// <summary>
		/// With a session only the session's xmsjj runs and the channel is not disposed here;
		/// without one the channel is disposed directly, so toead must have been called.
		/// </summary>
		public void Close()
		{
			if (isClosed)
			{
				return;
			}
			isClosed = true;
			kcnwm session = tlsSession;
			tlsSession = null;
			if (session != null)
			{
				tqbsg.njkft(session.xmsjj());
			}
			else
			{
				channel.Dispose();
			}
		}

		public string ygfcr
		{
			get
			{
				return targetHost;
			}
			set
			{
				targetHost = value;
			}
		}

		public void Dispose()
		{
			Close();
		}

		/// <summary>
		/// Same order as Close, but awaited; both share isClosed, so whichever runs first does the
		/// work.
		/// </summary>
		public async ValueTask DisposeAsync()
		{
			if (isClosed)
			{
				return;
			}
			isClosed = true;
			kcnwm session = tlsSession;
			tlsSession = null;
			if (session != null)
			{
				await session.xmsjj().ConfigureAwait(continueOnCapturedContext: false);
			}
			else
			{
				await channel.DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
			}
		}

		internal liquu hjkhz => channel;

		internal egiha trdfs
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
		/// The session keeps the transport it was given at negotiation, so replacing the channel
		/// afterwards changes only the paths taken without a session.
		/// </summary>
		public void toead(liquu newChannel)
		{
			channel = newChannel;
		}

		/// <summary>
		/// hposx is published only after the handshake completes, because the catch always
		/// rethrows.
		/// </summary>
		public async Task cudbp()
		{
			try
			{
				await StartNegotiation().ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
			socketState.hposx = tlsSession;
		}

		public async Task<eqmvw<uskla>> dpfxv()
		{
			await cudbp().ConfigureAwait(continueOnCapturedContext: false);
			return (eqmvw<uskla>)tlsSession.auapz.dkpgk();
		}

		/// <summary>
		/// Always throws InvalidOperationException.
		/// </summary>
		public Task httde()
		{
			throw new InvalidOperationException(global::fb.fq(860));
		}

		public async Task<int> kdmww(ArraySegment<byte> buffer)
		{
			try
			{
				return await ReceiveCoreAsync(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None).ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
		}

		/// <summary>
		/// Returns buffer.Count once the whole segment has been sent.
		/// </summary>
		public async Task<int> ohhgc(ArraySegment<byte> buffer)
		{
			try
			{
				await SendSegmentAsync(buffer, SocketFlags.None).ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
			return buffer.Count;
		}

		/// <summary>
		/// Async send-side shutdown: the session's aaxtm runs when there is one, otherwise
		/// ShutdownSend runs synchronously through vqgbd.psuki.
		/// </summary>
		public async Task gjtfu()
		{
			kcnwm session = tlsSession;
			jmvot?.xtgvn(gmzpx.Verbose, typeof(egiha), tcfhu, global::fb.fq(62060), global::fb.fq(894));
			if (session != null)
			{
				await vqgbd.vqxgq(new Func<Task>(session.aaxtm)).ConfigureAwait(continueOnCapturedContext: false);
			}
			else
			{
				vqgbd.psuki(ShutdownSend);
			}
		}

		/// <summary>
		/// A null binding throws. Without a session the result is zgfeb.fofat(binding). TlsUnique
		/// wraps the session's zkwre, and TlsServerEndPoint is derived from the server
		/// certificate's tsmex using quwdr.itqgh when both exist; every other case falls back to
		/// fofat.
		/// </summary>
		public zgfeb pesgt(quwdr binding)
		{
			if (binding == null)
			{
				throw new ArgumentNullException(global::fb.fq(777));
			}
			yfycq kind = binding.uqpkl;
			kcnwm session = tlsSession;
			if (session == null)
			{
				return zgfeb.fofat(binding);
			}
			switch (kind)
			{
			case yfycq.TlsUnique:
				return zgfeb.wuqjp(binding, session.zkwre);
			case yfycq.TlsServerEndPoint:
			{
				soedl certificate = xigax;
				if (certificate != null && certificate.tsmex != null)
				{
					return certificate.tsmex.arwhj(quwdr.itqgh);
				}
				return zgfeb.fofat(binding);
			}
			default:
				return zgfeb.fofat(binding);
			}
		}

		/// <summary>
		/// True only while a session exists and the binding's kind is one of supportedBindings.
		/// </summary>
		public bool hqowk(quwdr binding)
		{
			if (binding == null)
			{
				throw new ArgumentNullException(global::fb.fq(777));
			}
			if (tlsSession != null)
			{
				return supportedBindings.yzxaz(binding.uqpkl);
			}
			return false;
		}

		/// <summary>
		/// Builds a binding from the kind through quwdr.eadfd and defers to pesgt; ztrov does the
		/// same for hqowk.
		/// </summary>
		public zgfeb niqje(yfycq kind)
		{
			return pesgt(quwdr.eadfd(kind));
		}

		public bool ztrov(yfycq kind)
		{
			return hqowk(quwdr.eadfd(kind));
		}

		/// <summary>
		/// Throws if a session already exists. The parameters are replaced by their xwoyk() result,
		/// and when nkvwn is set the channel is wrapped by maebc.hmstt using bglbu.knifg and a
		/// value derived from oaqzo. tlsSession is assigned before pplqs starts, so session-aware
		/// members see it during the handshake.
		/// </summary>
		private Task StartNegotiation()
		{
			kcnwm session = tlsSession;
			if (session != null)
			{
				throw new InvalidOperationException(global::fb.fq(796));
			}
			tlsParameters = tlsParameters.xwoyk();
			liquu transport = channel;
			if (tlsParameters.nkvwn)
			{
				transport = maebc.hmstt(channel, tlsParameters.bglbu.knifg, sqmpb.olaig(oaqzo));
			}
			tlsSession = (session = new kcnwm(this, transport, tlsParameters, targetHost));
			session.ztfpb = timeouts;
			session.udzlu = logWriter;
			return session.pplqs();
		}

		private Task<int> ReceiveCoreAsync(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			return ReceiveSegmentAsync(new ArraySegment<byte>(buffer, offset, size), socketFlags);
		}

		/// <summary>
		/// Without a session this reads from the channel with the current Timeout; with one it
		/// reads through ptotg with flag false.
		/// </summary>
		private Task<int> ReceiveSegmentAsync(ArraySegment<byte> buffer, SocketFlags socketFlags)
		{
			kcnwm session = tlsSession;
			if (session == null)
			{
				return rgtoy.bdqbp(channel, buffer, Timeout);
			}
			return session.ptotg(buffer.Array, buffer.Offset, buffer.Count, false);
		}

		private Task SendCoreAsync(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			return SendSegmentAsync(new ArraySegment<byte>(buffer, offset, size), socketFlags);
		}

		/// <summary>
		/// Mirrors the receive path: raw channel write bounded by Timeout, or session.dtkbw after
		/// negotiation.
		/// </summary>
		private Task SendSegmentAsync(ArraySegment<byte> buffer, SocketFlags socketFlags)
		{
			kcnwm session = tlsSession;
			if (session == null)
			{
				return rgtoy.yonit(channel, buffer, Timeout);
			}
			return session.dtkbw(buffer.Array, buffer.Offset, buffer.Count);
		}

		/// <summary>
		/// Both branches use the same message and keep the original exception as inner; only with a
		/// session is the odptq type with ohryt.sjhei used.
		/// </summary>
		private Exception WrapTimeout(TimeoutException ex)
		{
			if (tlsSession == null)
			{
				return new TimeoutException(global::fb.fq(49705), ex);
			}
			return new odptq(global::fb.fq(49705), ohryt.sjhei, ex);
		}

		/// <summary>
		/// Shuts down only the send direction of the inner socket; gjtfu uses it when no session
		/// exists.
		/// </summary>
		private void ShutdownSend()
		{
			innerSocket.Shutdown(SocketShutdown.Send);
		}
	}
}
