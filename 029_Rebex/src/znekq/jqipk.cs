/*
 * Wraps an inner socket (jpvqs) so that traffic can run either directly over a separate stream or
 * through a negotiated session (lbkzh) on top of that stream. The stream must be supplied through
 * iohls before any plain I/O or negotiation. Connect records the server name that StartNegotiation
 * later hands to the new session, together with the parameters, timeouts and logger. Once a
 * session exists, sends, receives, polling, shutdown and close all go through it; without one they
 * fall back to the stream or the inner socket. Synchronous members pass the task of their async
 * counterparts to wtlug.peakn, and every TimeoutException is rewrapped by WrapTimeout.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace znekq
{
	internal class jqipk : iurhq, jpvqs, ahkxj, IDisposable, dpwya, ecral, xdsyc, IAsyncDisposable, puhjk, wknot, tyzad, smiiq
	{
		/// <summary>
		/// Offset subtracted in GetEventName so handshake events map to small cases, e.g. 0x1100B -
		/// 0x11000 = 11.
		/// </summary>
		private const int HandshakeEventBase = 0x11000;

		private jpvqs innerSocket;
		/// <summary>
		/// Null until StartNegotiation, and set back to null by qfiez, Close and DisposeAsync;
		/// members copy it into a local once and work on that copy, so a change during the call is
		/// not seen partway through.
		/// </summary>
		private lbkzh session;
		/// <summary>
		/// Set before any cleanup so Close and DisposeAsync run their work only once.
		/// </summary>
		private bool closed;
		/// <summary>
		/// Replaced by parameters.xmtaz() at the start of each negotiation.
		/// </summary>
		private lrglg parameters;
		private ndyvw logger;
		/// <summary>
		/// Filled in by the Connect overloads or ctrna and passed to the session constructor when
		/// negotiation starts.
		/// </summary>
		private string serverName;
		/// <summary>
		/// Set only through iohls; used for I/O before negotiation, as the base stream of the
		/// session, and disposed on close when no session exists.
		/// </summary>
		private puhjk stream;
		private fkond tag;
		/// <summary>
		/// Built from the inner socket in the constructor; its xelfs receives the session after a
		/// successful negotiation and is cleared by qfiez.
		/// </summary>
		private jebpd asyncHelper;
		private int logId;

		/// <summary>
		/// Gets an unique object identifier for logging purposes.
		/// </summary>
		internal int ckayu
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

		public Socket azshh
		{
			get
			{
				rrvei<Socket> socket = suzjf.taxdm(innerSocket).nborr;
				return socket.kbsbz((Socket)null);
			}
		}

		/// <summary>
		/// Used by the async connect members; throws NotSupportedException when the inner socket
		/// does not implement iurhq.
		/// </summary>
		private iurhq GetAsyncSocket()
		{
			iurhq result = innerSocket as iurhq;
			if (result == null)
			{
				throw new NotSupportedException(global::ez.fo(1388));
			}
			return result;
		}

		/// <summary>
		/// The getter reads timeouts.gslki, the same value htttc returns; the setter also pushes
		/// the derived hnhqc value to the inner socket when one exists.
		/// </summary>
		public int Timeout
		{
			get
			{
				return timeouts.gslki;
			}
			set
			{
				timeouts.nkpjd(value);
				jpvqs socket = innerSocket;
				if (socket != null)
				{
					socket.Timeout = timeouts.hnhqc;
				}
			}
		}

		/// <summary>
		/// When the rrvei reports fryyt, the value goes to the raw Socket's ReceiveTimeout;
		/// otherwise it becomes the inner socket's general Timeout.
		/// </summary>
		public int htttc
		{
			get
			{
				return timeouts.gslki;
			}
			set
			{
				timeouts.rvsnd(value);
				rrvei<Socket> socket = suzjf.taxdm(innerSocket).nborr;
				if (socket.fryyt)
				{
					socket.eymya().ReceiveTimeout = timeouts.hnhqc;
				}
				else
				{
					innerSocket.Timeout = timeouts.hnhqc;
				}
			}
		}

		/// <summary>
		/// Send-side counterpart of htttc: it stores the value via hyeal and applies qcyfn as
		/// SendTimeout or as the inner socket's general Timeout.
		/// </summary>
		public int bgauu
		{
			get
			{
				return timeouts.wnzzi;
			}
			set
			{
				timeouts.hyeal(value);
				rrvei<Socket> socket = suzjf.taxdm(innerSocket).nborr;
				if (socket.fryyt)
				{
					socket.eymya().SendTimeout = timeouts.qcyfn;
				}
				else
				{
					innerSocket.Timeout = timeouts.qcyfn;
				}
			}
		}

		public EndPoint RemoteEndPoint => innerSocket.RemoteEndPoint;

		public EndPoint LocalEndPoint => innerSocket.LocalEndPoint;

		public ruchv tqvbv => new ruchv(innerSocket);

		/// <summary>
		/// With a session, the answer comes from the result of its wzvsh task; otherwise it is the
		/// inner socket's own flag.
		/// </summary>
		public bool Connected
		{
			get
			{
				lbkzh tmp = session;

				if (tmp != null)
				{
					wtlug.peakn((Task)tmp.wzvsh);
					return tmp.wzvsh.Result;
				}
				return innerSocket.Connected;
			}
		}

		public int sfqnk
		{
			get
			{
				Task<int> task = asyncHelper.gvzth();
				wtlug.peakn((Task)task);
				return task.Result;
			}
		}

		/// <summary>
		/// Returns ecqil when the inner socket reports state 1, or when a session has narfe set or
		/// a positive wbikh; in every other case, including no session, it returns opbni.
		/// </summary>
		public mpceu sinyu()
		{
			mpceu state = gdifg.emhsq(innerSocket);

			if ((int)state == 1)
				return mpceu.ecqil;

			lbkzh cs = session;

			if (cs != null)
			{
				if (cs.narfe)
				{
					return mpceu.ecqil;
				}
				if (cs.wbikh > 0)
				{
					return mpceu.ecqil;
				}
			}

			return mpceu.opbni;
		}

		/// <summary>
		/// Without a session this is a plain socket poll. With one, it loops until wbikh is
		/// positive. On each pass where narfe is false, it returns true if haerc equals ndhas and
		/// false if the inner poll times out, then runs tpxuz to process input. When narfe is true,
		/// it skips the inner poll and calls tpxuz directly.
		/// </summary>
		public bool Poll(int microSeconds, ykokr mode)
		{
			lbkzh tmp = session;

			if (tmp == null)
			{
				return innerSocket.Poll(microSeconds, mode);
			}

			while (tmp.wbikh <= 0)
			{
				if (!tmp.narfe)
				{
					if (tmp.haerc == fiwpm.ndhas)
					{
						return true;
					}
					if (!innerSocket.Poll(microSeconds, mode))
					{
						return false;
					}
				}
				wtlug.peakn(tmp.tpxuz());
			}
			return true;
		}

		bool ahkxj.bdplr(int microSeconds)
		{
			return Poll(microSeconds, ykokr.tmmfz);
		}

		/// <summary>
		/// The obsolete attribute is marked as an error, so code that uses this property does not
		/// compile; the getter yields the session's mhezc, or null with no session.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
		public string cdqim
		{
			get
			{
				lbkzh tmp = session;
				if (tmp != null)
				{
					return tmp.mhezc;
				}
				return null;
			}
		}

		/// <summary>
		/// These session-derived values are null (fufcd yields yfkwy) until negotiation has created
		/// a session.
		/// </summary>
		public fausy ufovw => session?.kitfl();
		public dacku fufcd => session?.tjkbm ?? dacku.yfkwy;
		public byte[] jqmjf() => session?.jwlku;
		public string ypwgf => session?.pwlgt;
		public rpcqg qbrnd => session?.ukfdl;
		public rpcqg ydynk => session?.dihhz;
		public bool lagne => session != null;
		public Rebex.Net.TlsConnectionEnd wdxwq => parameters.wnvxp;

		public quvlt xhoeh => quvlt.dagsh;

		/// <summary>
		/// Changing parameters is refused while the current ones report ybczn. A null value is
		/// replaced by a new lrglg, and a value that reports ybczn is stored as its tshqp() result
		/// rather than as itself.
		/// </summary>
		public lrglg lafhr
		{
			get
			{
				return parameters;
			}
			set
			{
				if (parameters.ybczn)
				{
					throw new InvalidOperationException(global::ez.fo(695));
				}
				if (value == null)
				{
					value = new lrglg();
				}
				if (value.ybczn)
				{
					parameters = value.tshqp();
					return;
				}
				parameters = value;
			}
		}

		/// <summary>
		/// Event type 1 is logged at level 30 under the inner socket's hash, and Alert events are
		/// not logged. The group is the upper 16 bits, e.g. 0x11001 &gt;&gt; 16 = 1. Group 0 adds a
		/// prefix to the message. StateChange logs only 0x31002, writing fufcd and then the
		/// session's qixos bytes at level 10. Other events become "group:event" plus a direction
		/// suffix, logged at level 30 for dkepw and level 20 otherwise.
		/// </summary>
		private void LogDebugEvent(Rebex.Net.TlsDebugEventType eventType, quhkk direction, hknrg level)
		{
			if ((int)eventType == 1)
			{
				logger.fhmry((cvcth)30, typeof(fkond), innerSocket.GetHashCode(), global::ez.fo(61828), global::ez.fo(750));
				return;
			}
			if (eventType == Rebex.Net.TlsDebugEventType.Alert)
			{
				return;
			}

			Rebex.Net.TlsDebugEventGroup tlsDebugEventGroup = (Rebex.Net.TlsDebugEventGroup)((int)eventType >> 16);
			StringBuilder stringBuilder = new StringBuilder();
			if (tlsDebugEventGroup == default(Rebex.Net.TlsDebugEventGroup))
			{
				stringBuilder.Append(global::ez.fo(536));
			}
			else if (tlsDebugEventGroup == Rebex.Net.TlsDebugEventGroup.StateChange)
			{
				if ((int)eventType == 0x31002)
				{
					logger.fhmry((cvcth)30, typeof(fkond), innerSocket.GetHashCode(), global::ez.fo(61828), ixaom.tldkw(global::ez.fo(534), (object)fufcd));
					byte[] data = session.qixos;
					logger.ezqai((cvcth)10, typeof(fkond), innerSocket.GetHashCode(), global::ez.fo(61828), global::ez.fo(556), data, 0, data.Length);
				}
				return;
			}

			stringBuilder.Append(GetGroupName(tlsDebugEventGroup));
			stringBuilder.Append(':');
			stringBuilder.Append(GetEventName(eventType));

			if (direction == quhkk.ekdiw)
			{
				stringBuilder.Append(global::ez.fo(547));
			}
			else if (direction == quhkk.vuiaw)
			{
				stringBuilder.Append(global::ez.fo(596));
			}

			logger.fhmry((level == hknrg.dkepw) ? (cvcth)30 : (cvcth)20, typeof(fkond), ckayu, global::ez.fo(61828), stringBuilder.ToString());
		}

		/// <summary>
		/// Unlisted groups get a generic prefix followed by the enum name.
		/// </summary>
		private static string GetGroupName(Rebex.Net.TlsDebugEventGroup group)
		{
			return group switch
			{
				Rebex.Net.TlsDebugEventGroup.Info => global::ez.fo(43152),
				Rebex.Net.TlsDebugEventGroup.HandshakeMessage => global::ez.fo(581),
				Rebex.Net.TlsDebugEventGroup.Alert => global::ez.fo(628),
				Rebex.Net.TlsDebugEventGroup.StateChange => global::ez.fo(626),
				Rebex.Net.TlsDebugEventGroup.CipherSpec => global::ez.fo(614),
				_ => global::ez.fo(923) + group.ToString(),
			};
		}

		/// <summary>
		/// Picks a name by numeric range. Values up to 0x11014 cover codes 1 to 4 and handshake
		/// offsets from HandshakeEventBase; offsets 3 to 10 share the generic prefix-plus-name
		/// form. Values up to 0x20001 cover the unknown-message and alert names, and larger values
		/// cover the state names. Anything unmatched falls through to the generic form at the end.
		/// </summary>
		private static string GetEventName(Rebex.Net.TlsDebugEventType eventType)
		{
			int value = (int)eventType;
			if (value <= 0x11014)
			{
				switch (value)
				{
					case 1:
						return global::ez.fo(913);
					case 2:
						return global::ez.fo(959);
					case 3:
						return global::ez.fo(856) + eventType.ToString();
					case 4:
						return global::ez.fo(936);
				}
				switch (value - HandshakeEventBase)
				{
					case 0:
						return global::ez.fo(980);
					case 1:
						return global::ez.fo(2121);
					case 2:
						return global::ez.fo(1747);
					case 11:
						return global::ez.fo(1936);
					case 12:
						return global::ez.fo(1796);
					case 13:
						return global::ez.fo(1819);
					case 14:
						return global::ez.fo(971);
					case 15:
						return global::ez.fo(1924);
					case 16:
						return global::ez.fo(1019);
					case 3:
					case 4:
					case 5:
					case 6:
					case 7:
					case 8:
					case 9:
					case 10:
						return global::ez.fo(856) + eventType.ToString();
				}
				if (eventType == Rebex.Net.TlsDebugEventType.Finished)
				{
					return global::ez.fo(997);
				}
			}
			else if (value <= 0x20001)
			{
				if (eventType == Rebex.Net.TlsDebugEventType.UnknownHandshakeMessage)
				{
					return global::ez.fo(796);
				}
				if (eventType == Rebex.Net.TlsDebugEventType.Alert)
				{
					return global::ez.fo(628);
				}
			}
			else
			{
				switch (eventType)
				{
					case Rebex.Net.TlsDebugEventType.Negotiating:
						return global::ez.fo(772);
					case Rebex.Net.TlsDebugEventType.Secured:
						return global::ez.fo(824);
					case Rebex.Net.TlsDebugEventType.Closed:
						return global::ez.fo(816);
					case Rebex.Net.TlsDebugEventType.ChangeCipherSpec:
						return global::ez.fo(809);
				}
			}
			return global::ez.fo(856) + eventType.ToString();
		}

		/// <summary>
		/// Logs only when a logger is set and its ayvgl threshold is at or below level 30.
		/// </summary>
		internal void zgadh(Rebex.Net.TlsDebugEventType eventType, quhkk direction, hknrg level)
		{
			ndyvw tmp = logger;

			if (tmp != null && logger.ayvgl <= (cvcth)30)
			{
				LogDebugEvent(eventType, direction, level);
			}
		}

		internal void vphhy(Rebex.Net.TlsDebugEventType eventType, quhkk direction, hknrg level, nbjfe message)
		{
			ndyvw tmp = logger;

			if (tmp != null && logger.ayvgl <= (cvcth)30)
			{
				LogDebugEvent(eventType, direction, level);
			}
		}

		internal void rnczx(Rebex.Net.TlsDebugEventType eventType, quhkk direction, hknrg level, byte[] buffer, int offset, int count)
		{
			ndyvw tmp = logger;

			if (tmp != null && logger.ayvgl <= (cvcth)30)
			{
				LogDebugEvent(eventType, direction, level);
			}
		}

		/// <summary>
		/// Creates its own inner socket with tzacy's parameterless constructor.
		/// </summary>
		public jqipk()
			: this((jpvqs)new tzacy())
		{
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public jqipk(AddressFamily addressFamily)
			: this()
		{
		}

		/// <summary>
		/// The chained constructor has already wrapped the socket; the socket is then rejected
		/// unless it is a blocking TCP stream socket.
		/// </summary>
		public jqipk(Socket socket)
			: this((jpvqs)new tzacy(socket))
		{
			if (socket.SocketType != SocketType.Stream)
			{
				throw new ArgumentException(global::ez.fo(52769), global::ez.fo(48071));
			}
			if (!socket.Blocking)
			{
				throw new ArgumentException(global::ez.fo(52802), global::ez.fo(48071));
			}
			if (socket.ProtocolType != ProtocolType.Tcp)
			{
				throw new ArgumentException(global::ez.fo(53146), global::ez.fo(48071));
			}
		}

		/// <summary>
		/// Starts every timeout at -1; the setters update it and copy the derived values to the
		/// socket or session.
		/// </summary>
		private readonly puqor timeouts = new puqor(-1);

		public jqipk(jpvqs socket)
		{
			innerSocket = socket;
			asyncHelper = jebpd.cvtxm(socket);
			parameters = new lrglg();
			// Falls back to this object's own hash code when no inner socket is given, so the
			// logging id is always set.
			ckayu = ((innerSocket == null) ? GetHashCode() : innerSocket.GetHashCode());
		}

		/// <summary>
		/// Every overload below maps to Send or Receive, using offset 0 and the whole buffer unless
		/// a size or segment is given.
		/// </summary>
		public int unrri(byte[] buffer) => Send(buffer, 0, buffer.Length, SocketFlags.None);

		public int lyirf(byte[] buffer, SocketFlags socketFlags) => Send(buffer, 0, buffer.Length, socketFlags);

		public int kdlaa(byte[] buffer, int size, SocketFlags socketFlags) => Send(buffer, 0, size, socketFlags);

		public int dhriy(byte[] buffer, int offset, int size) => Send(buffer, offset, size, SocketFlags.None);

		public int nfyjz(ArraySegment<byte> buffer) => Send(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);

		public int spgpe(byte[] buffer) => Receive(buffer, 0, buffer.Length, SocketFlags.None);

		public int hrjra(byte[] buffer, SocketFlags socketFlags) => Receive(buffer, 0, buffer.Length, socketFlags);

		public int cjxil(byte[] buffer, int size, SocketFlags socketFlags) => Receive(buffer, 0, size, socketFlags);

		public int xupiw(byte[] buffer, int offset, int size) => Receive(buffer, offset, size, SocketFlags.None);

		public int lweaq(ArraySegment<byte> buffer) => Receive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);

		/// <summary>
		/// Blocks until the handshake task finishes and only then gives the session to asyncHelper;
		/// it throws if a session already exists.
		/// </summary>
		public void divje()
		{
			try
			{
				wtlug.peakn(StartNegotiation());
				asyncHelper.xelfs = session;
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
		}

		public brhno<uyqnp> hhydq()
		{
			divje();
			return (brhno<uyqnp>)session.tjkbm.lrdwq();
		}

		/// <summary>
		/// Runs fzkzx again on the existing session, the same call StartNegotiation uses to begin
		/// it; it throws when no session exists.
		/// </summary>
		public void lhrcp()
		{
			lbkzh tmp = session;

			if (tmp == null)
			{
				throw new InvalidOperationException(global::ez.fo(855));
			}
			try
			{
				wtlug.peakn(tmp.fzkzx());
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
		}

		/// <summary>
		/// The field is cleared before the null check, so it stays null even when this throws or
		/// qqnmp fails.
		/// </summary>
		public void qfiez()
		{
			lbkzh tmp = session;
			session = null;
			if (tmp == null)
			{
				throw new InvalidOperationException(global::ez.fo(855));
			}
			wtlug.peakn(tmp.qqnmp());
			asyncHelper.xelfs = null;
		}

		public ndyvw hjvmn
		{
			get
			{
				return logger;
			}
			set
			{
				// Also passed to a live session so that session logging follows the new logger.
				logger = value;
				lbkzh tmp = session;
				if (tmp != null)
				{
					tmp.sdfgm = value;
				}
			}
		}

		public npcon srgbp => defaultFactory;

		public void Connect(EndPoint remoteEP)
		{
			// The name derived from the endpoint is kept for the session that a later negotiation
			// creates.
			serverName = gdifg.ymdwl(remoteEP);
			innerSocket.Connect(remoteEP);
		}

		public void Connect(string serverName, int serverPort)
		{
			this.serverName = serverName;
			innerSocket.Connect(serverName, serverPort);
		}

		public IAsyncResult poqsu(EndPoint remoteEP, AsyncCallback requestCallback, object state)
		{
			serverName = gdifg.ymdwl(remoteEP);
			return GetAsyncSocket().poqsu(remoteEP, requestCallback, state);
		}

		public IAsyncResult yztax(string serverName, int serverPort, AsyncCallback requestCallback, object state)
		{
			this.serverName = serverName;
			return GetAsyncSocket().yztax(serverName, serverPort, requestCallback, state);
		}

		public void fsnsh(IAsyncResult asyncResult)
		{
			GetAsyncSocket().fsnsh(asyncResult);
		}

		/// <summary>
		/// Every listen and accept member of iurhq on this type throws NotSupportedException.
		/// </summary>
		EndPoint iurhq.bcroj(jpvqs socket)
		{
			throw new NotSupportedException(global::ez.fo(61369));
		}

		IAsyncResult iurhq.nmrji(jpvqs socket, AsyncCallback requestCallback, object state)
		{
			throw new NotSupportedException(global::ez.fo(61369));
		}

		EndPoint iurhq.evawx(IAsyncResult asyncResult)
		{
			throw new NotSupportedException(global::ez.fo(61369));
		}

		jpvqs iurhq.ogjke()
		{
			throw new NotSupportedException(global::ez.fo(61369));
		}

		IAsyncResult iurhq.rlmtn(AsyncCallback requestCallback, object state)
		{
			throw new NotSupportedException(global::ez.fo(61369));
		}

		jpvqs iurhq.hinps(IAsyncResult asyncResult)
		{
			throw new NotSupportedException(global::ez.fo(61369));
		}

		/// <summary>
		/// Sends a data buffer to a connected socket.
		/// </summary>
		/// <param name="buffer">Array of bytes that contains the data to be sent.</param>
		/// <param name="offset">Zero-based position in the <i>buffer</i></param>
		/// <param name="size">Number of bytes to be sent.</param>
		/// <param name="socketFlags">A combination of the <see cref="SocketFlags"/> values.</param>
		/// <returns>Number of bytes sent.</returns>
		public int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			try
			{
				// The send task carries no byte count, so on completion the requested size is
				// reported as sent.
				wtlug.peakn(SendCore(buffer, offset, size, socketFlags));
				return size;
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
		}

		/// <summary>
		/// Begin/End pattern built on hhhtc; kfwly.vjnsd ties the task to the callback and state,
		/// and ihcwp reads the int result.
		/// </summary>
		public IAsyncResult jcxwn(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback requestCallback, object state)
		{
			Task task = hhhtc(new ArraySegment<byte>(buffer, offset, size));
			return kfwly.vjnsd(requestCallback, state, task);
		}

		public int ihcwp(IAsyncResult asyncResult)
		{
			try
			{
				return kfwly.ehijt<int>(asyncResult);
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
		}

		/// <summary>
		/// Receives data from a connected socket.
		/// </summary>
		/// <param name="buffer">Array of bytes that is the storage location for the received data.</param>
		/// <param name="offset">Zero-based position in the <i>buffer</i></param>
		/// <param name="size">Number of bytes to receive.</param>
		/// <param name="socketFlags">Bitwise combination of <see cref="SocketFlags"/> values.</param>
		/// <returns>Number of bytes received.</returns>
		public int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			try
			{
				Task<int> task = ReceiveCore(buffer, offset, size, socketFlags);
				wtlug.peakn((Task)task);
				return task.Result;
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
		}

		/// <summary>
		/// Reads from the session, optionally in peek mode; unlike Receive, it has no plain-stream
		/// fallback and throws without a session.
		/// </summary>
		internal int muyyr(byte[] buffer, int offset, int length, bool peek)
		{
			try
			{
				lbkzh tmp = session;
				if (tmp == null)
				{
					throw new InvalidOperationException(global::ez.fo(886));
				}
				Task<int> task = tmp.jrfio(buffer, offset, length, peek);
				wtlug.peakn((Task)task);
				return task.Result;
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
		}

		public IAsyncResult hfikq(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback requestCallback, object state)
		{
			Task<int> task = ygwsl(new ArraySegment<byte>(buffer, offset, size));
			return kfwly.vjnsd(requestCallback, state, (Task)task);
		}

		public int qmprc(IAsyncResult asyncResult)
		{
			try
			{
				return kfwly.ehijt<int>(asyncResult);
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
		}

		/// <summary>
		/// Begin/End pair around cmviv, so an async handshake can also be started with a callback.
		/// </summary>
		public IAsyncResult ckmja(AsyncCallback requestCallback, object state)
		{
			Task task = cmviv();
			return kfwly.vjnsd(requestCallback, state, task);
		}

		public void wzpsr(IAsyncResult asyncResult)
		{
			try
			{
				kfwly.jplxf(asyncResult);
			}
			catch (TimeoutException ex)
			{
				throw WrapTimeout(ex);
			}
		}

		public void Shutdown(SocketShutdown how)
		{
			lbkzh tmp = session;
			// Logs at level 0 before shutting down; with a session, its dtvng runs with the
			// requested direction and is waited on.
			hjvmn.fhmry((cvcth)0, typeof(fkond), ckayu, global::ez.fo(61828), global::ez.fo(186));
			if (tmp != null)
			{
				veyyl.qlmrd<SocketShutdown>(tmp.dtvng, how).Wait();
			}
			else
			{
				veyyl.zyyat(delegate
				{
					innerSocket.Shutdown(how);
				});
			}
		}

		/// <summary>
		/// Closing the session replaces disposing the stream; the stream is disposed only when no
		/// session was created.
		/// </summary>
		public void Close()
		{
			if (!closed)
			{
				closed = true;
				lbkzh tmp = session;
				session = null;
				if (tmp != null)
				{
					wtlug.peakn(tmp.vhvvi());
				}
				else
				{
					((IDisposable)stream).Dispose();
				}
			}
		}

		public string ctrna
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
		/// Follows the same order and once-only rule as Close, but awaits the session's close or
		/// the stream's async dispose.
		/// </summary>
		public async ValueTask DisposeAsync()
		{
			if (!closed)
			{
				closed = true;
				lbkzh tmp = session;
				session = null;
				if (tmp != null)
				{
					await tmp.vhvvi().ConfigureAwait(continueOnCapturedContext: false);
				}
				else
				{
					await ((IAsyncDisposable)stream).DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
				}
			}
		}

		internal puhjk yjnwy => stream;

		internal fkond frbtt
		{
			get
			{
				return tag;
			}
			set
			{
				tag = value;
			}
		}

		/// <summary>
		/// Must be called before any send, receive or negotiation, since those read this stream.
		/// </summary>
		public void iohls(puhjk value)
		{
			stream = value;
		}

		/// <summary>
		/// The session is handed to asyncHelper only after the handshake completes; a timeout
		/// leaves asyncHelper without it.
		/// </summary>
		public async Task cmviv()
		{
			try
			{
				await StartNegotiation().ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (TimeoutException exception)
			{
				throw WrapTimeout(exception);
			}
			asyncHelper.xelfs = session;
		}

		public async Task<brhno<uyqnp>> jfxeg()
		{
			await cmviv().ConfigureAwait(continueOnCapturedContext: false);
			return (brhno<uyqnp>)session.tjkbm.lrdwq();
		}

		public async Task<int> ygwsl(ArraySegment<byte> buffer)
		{
			try
			{
				return await ReceiveCore(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None).ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (TimeoutException exception)
			{
				throw WrapTimeout(exception);
			}
		}

		/// <summary>
		/// Reports buffer.Count on completion, as Send does with size.
		/// </summary>
		public async Task<int> hhhtc(ArraySegment<byte> buffer)
		{
			try
			{
				await SendSegment(buffer, SocketFlags.None).ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (TimeoutException exception)
			{
				throw WrapTimeout(exception);
			}
			return buffer.Count;
		}

		/// <summary>
		/// Async shutdown: with a session it awaits dwobw; without one it shuts down only the send
		/// direction of the inner socket.
		/// </summary>
		public async Task zwjpp()
		{
			lbkzh conn = session;
			hjvmn.fhmry((cvcth)0, typeof(fkond), ckayu, global::ez.fo(61828), global::ez.fo(186));
			if (conn != null)
			{
				await veyyl.rbyse(new Func<Task>(conn.dwobw)).ConfigureAwait(continueOnCapturedContext: false);
			}
			else
			{
				veyyl.zyyat(new Action(ShutdownSend));
			}
		}

		/// <summary>
		/// Without a session, every kind falls back to cqjqc.jsqcl. Kind 1 uses the session's jwlku
		/// bytes, and kind 2 uses qbrnd.ofjfy when both are present. Any other kind also uses
		/// jsqcl.
		/// </summary>
		public cqjqc wouqp(sfknp cipher)
		{
			if (cipher == null)
			{
				throw new ArgumentNullException(global::ez.fo(212));
			}

			zmjcm kind = cipher.oepyz;
			lbkzh tmp = session;

			if (tmp == null)
			{
				return cqjqc.jsqcl(cipher);
			}

			switch (kind)
			{
				case (zmjcm)1:
					byte[] jwlku = tmp.jwlku;
					return cqjqc.hfnij(cipher, jwlku);
				case (zmjcm)2:
					rpcqg ukfdl = qbrnd;
					if (ukfdl == null || ukfdl.ofjfy == null)
					{
						return cqjqc.jsqcl(cipher);
					}
					return ukfdl.ofjfy.rxtsr(sfknp.qjzkt);
				default:
					return cqjqc.jsqcl(cipher);
			}
		}

		/// <summary>
		/// Returns true only while a session exists and the kind is 1 or 2, the members of
		/// sessionDependentKinds.
		/// </summary>
		public bool sfmuu(sfknp cipher)
		{
			if (cipher == null)
			{
				throw new ArgumentNullException(global::ez.fo(212));
			}

			if (session != null)
			{
				return sessionDependentKinds.rulbr(cipher.oepyz);
			}

			return false;
		}

		/// <summary>
		/// Both shortcuts build an sfknp from the kind and reuse the checks above.
		/// </summary>
		public cqjqc jyddn(zmjcm kind) => wouqp(sfknp.zwadl(kind));

		public bool omeie(zmjcm kind) => sfmuu(sfknp.zwadl(kind));

		/// <summary>
		/// Throws if a session already exists. The session is stored before fzkzx starts, so
		/// members called during the handshake already see it, and the timeouts and logger are
		/// attached first. When parameters.gwuqt is set, the stream is first wrapped by
		/// aftcw.nyycm.
		/// </summary>
		private Task StartNegotiation()
		{
			lbkzh tmp = session;
			if (tmp != null)
			{
				throw new InvalidOperationException(global::ez.fo(195));
			}
			parameters = parameters.xmtaz();
			puhjk negotiationStream = stream;
			if (parameters.gwuqt)
			{
				negotiationStream = aftcw.nyycm(stream, parameters.tohqe.qewss, dtzcw.rhbrh(wdxwq));
			}
			session = (tmp = new lbkzh(this, negotiationStream, parameters, serverName));

			tmp.shjgq = timeouts;
			tmp.sdfgm = logger;

			return tmp.fzkzx();
		}

		private Task<int> ReceiveCore(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			return ReceiveSegment(new ArraySegment<byte>(buffer, offset, size), socketFlags);
		}

		/// <summary>
		/// Without a session, data is read straight from the stream using the current Timeout; with
		/// one, it goes through the session's non-peek read.
		/// </summary>
		private Task<int> ReceiveSegment(ArraySegment<byte> buffer, SocketFlags socketFlags)
		{
			lbkzh tmp = session;
			if (tmp == null)
			{
				return viczb.bfwgy((smiiq)stream, buffer, Timeout);
			}
			return tmp.jrfio(buffer.Array, buffer.Offset, buffer.Count, false);
		}

		private Task SendCore(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			return SendSegment(new ArraySegment<byte>(buffer, offset, size), socketFlags);
		}

		/// <summary>
		/// Without a session, bytes go straight to the stream with the current Timeout; with one,
		/// the session's psaar carries them.
		/// </summary>
		private Task SendSegment(ArraySegment<byte> buffer, SocketFlags socketFlags)
		{
			lbkzh tmp = session;
			if (tmp == null)
			{
				return viczb.mlgwf((wknot)stream, (umrne<byte>)buffer, Timeout);
			}
			return tmp.psaar(buffer.Array, buffer.Offset, buffer.Count);
		}

		/// <summary>
		/// The message is the same in both cases; with a session the error becomes a jxuwv tagged
		/// kpdzn.xklvi, and the original exception is kept as the inner one.
		/// </summary>
		private Exception WrapTimeout(TimeoutException exception)
		{
			if (session == null)
			{
				return new TimeoutException(global::ez.fo(49480), exception);
			}

			return new jxuwv(global::ez.fo(49480), kpdzn.xklvi, exception);
		}

		/// <summary>
		/// Kinds whose result in wouqp and sfmuu depends on an active session.
		/// </summary>
		[isodz]
		private static umrne<zmjcm> sessionDependentKinds = jthds.afltp<zmjcm>(new zmjcm[] { (zmjcm)1, (zmjcm)2 });

		/// <summary>
		/// One shared factory, returned by srgbp, whose aujjv creates a new instance over a default
		/// inner socket.
		/// </summary>
		private static SocketFactory defaultFactory = new SocketFactory();

		private void ShutdownSend()
		{
			innerSocket.Shutdown(SocketShutdown.Send);
		}

		private class SocketFactory : npcon
		{
			public jpvqs aujjv()
			{
				return new jqipk();
			}
		}
	}
}
