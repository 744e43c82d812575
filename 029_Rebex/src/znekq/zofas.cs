using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Rebex.Net;

namespace znekq
{
	/// <summary>
	/// Represents a socket that communicates either directly over the underlying socket
	/// or, after negotiation, over a TLS channel.
	/// </summary>
	internal class zofas : jpvqs, iurhq, ahkxj, IDisposable, dpwya, ecral, xdsyc, IAsyncDisposable
	{
		private const string AsyncNotSupportedMessage = "Async methods are not supported by the TlsSocket class. Please use TlsClientSocket class instead.";

		private const cvcth VerboseLevel = (cvcth)10;
		private const cvcth DebugLevel = (cvcth)20;
		private const cvcth InfoLevel = (cvcth)30;

		private jpvqs _socket;
		private ewenf _context;
		private bool _closed;
		private lrglg _settings;
		private ndyvw _logger;
		private vtafs _configuration;
		private readonly int _id;
		private readonly string _name;
		private string _serverName;
		private fkond _owner;
		private puhjk _validator;
		private jebpd _receiver;
		private static int s_instanceCount;
		private int _traceId;

		/// <summary>
		/// Gets the underlying Socket.
		/// </summary>
		/// <value>
		/// The underlying <see cref="Socket"/>.
		/// </value>
		public Socket azshh => suzjf.taxdm(_socket).nborr.kbsbz(null);

		private iurhq GetAsyncDraterior()
		{
			// Async connects need the wrapped socket to implement iurhq. Any other socket fails
			// with NotSupportedException.
			if (_socket is not iurhq u)
			{
				throw new NotSupportedException(ez.fo(1388));
			}
			return u;
		}

		/// <summary>
		/// Gets/sets the time-out value.
		/// </summary>
		public int Timeout
		{
			get => _timeouts.gslki;
			set
			{
				// The wrapper timeout is updated immediately only when a socket exists. Otherwise
				// the value is just kept in _timeouts.
				_timeouts.nkpjd(value);
				if (_socket != null)
				{
					_socket.Timeout = _timeouts.hnhqc;
				}
			}
		}
		int ecral.htttc
		{
			get => _timeouts.gslki;
			set
			{
				_timeouts.rvsnd(value);
				// When the raw Socket is available, only its receive timeout changes. Otherwise
				// the wrapper's single Timeout is overwritten, which also changes the send side.
				rrvei<Socket> s = suzjf.taxdm(_socket).nborr;
				if (s.fryyt)
				{
					s.eymya().ReceiveTimeout = _timeouts.hnhqc;
				}
				else
				{
					_socket.Timeout = _timeouts.hnhqc;
				}
			}
		}
		int ecral.bgauu
		{
			get => _timeouts.wnzzi;
			set
			{
				_timeouts.hyeal(value);
				// This mirrors the receive setter. Without a raw Socket, setting the send timeout
				// overwrites the shared wrapper Timeout.
				rrvei<Socket> s = suzjf.taxdm(_socket).nborr;
				if (s.fryyt)
				{
					s.eymya().SendTimeout = _timeouts.qcyfn;
				}
				else
				{
					_socket.Timeout = _timeouts.qcyfn;
				}
			}
		}

		/// <summary>
		/// Gets the remote endpoint.
		/// </summary>
		public EndPoint RemoteEndPoint => _socket.RemoteEndPoint;

		/// <summary>
		/// Gets the local endpoint.
		/// </summary>
		public EndPoint LocalEndPoint => _socket.LocalEndPoint;

		/// <summary>
		/// Gets a wrapper around the underlying socket.
		/// </summary>
		public ruchv tqvbv => new(_socket);

		/// <summary>
		/// Gets a value indicating whether the socket is connected.
		/// </summary>
		/// <value>
		/// <b>true</b> if the socket is connected to a remote host, otherwise <b>false</b>.
		/// </value>
		public bool Connected
		{
			// With a context, the connection state comes from the context rather than the socket,
			// so a closed channel over a live socket reads as disconnected.
			get { return _context is { } cs ? cs.rfoaw : _socket.Connected; }
		}

		/// <summary>
		/// Returns the number of bytes that are available to be read.
		/// </summary>
		public int sfqnk
		{
			get
			{
				// The property blocks the caller until the receiver reports the count.
				Task<int> task = _receiver.gvzth();
				wtlug.peakn(task);
				return task.Result;
			}
		}

		/// <summary>
		/// Determines the status of the socket.
		/// </summary>
		public mpceu sinyu()
		{
			// Only raw-socket readiness is tested first. A plain socket that is ready is reported
			// ready even when a context exists.
			mpceu pollState = gdifg.emhsq(_socket);

			if (pollState == mpceu.ecqil)
			{
				return mpceu.ecqil;
			}

			// Even if the raw socket is idle, the context may still hold data or state (bonms, or
			// utrny above zero) that counts as ready.
			if (_context is { } securityContext)
			{
				if (securityContext.bonms)
				{
					return mpceu.ecqil;
				}
				if (securityContext.utrny > 0)
				{
					return mpceu.ecqil;
				}
			}

			return mpceu.opbni;
		}

		/// <summary>
		/// Determines the status of the socket.
		/// </summary>
		/// <param name="microSeconds">The time to wait for a response, in microseconds.</param>
		/// <param name="mode">The mode to check.</param>
		/// <returns>Returns true if the status of the socket is as specified in the <c>mode</c> parameter; otherwise false.</returns>
		public bool Poll(int microSeconds, ykokr mode)
		{
			ewenf securityContext = _context;
			if (securityContext == null)
			{
				return _socket.Poll(microSeconds, mode);
			}

			// With a context present, readiness depends on decrypted data, not raw socket data.
			// The loop keeps processing incoming records through ogarg until either buffered
			// plaintext appears or the underlying poll times out.
			while (true)
			{
				// Buffered plaintext can be read without touching the socket, so the answer is
				// true at once, whatever the mode.
				if (securityContext.utrny > 0)
				{
					return true;
				}

				// When bonms is set the raw socket is not polled, and ogarg runs straight away on
				// the next step.
				if (!securityContext.bonms)
				{
					if (securityContext.fffjm == fiwpm.ndhas)
					{
						return true;
					}
					// Each pass can wait up to microSeconds again, so the total wait may be
					// several times the requested timeout.
					if (!_socket.Poll(microSeconds, mode))
					{
						return false;
					}
				}

				securityContext.ogarg();
			}
		}

		bool ahkxj.bdplr(int p0)
		{
			return Poll(p0, ykokr.tmmfz);
		}

		/// <summary>
		/// Gets session ID from the negotiated session.
		/// </summary>
		/// <value>
		/// Returns null if no TLS channel exists.
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
		[Browsable(false)]
		public string cdqim => _context is { } cs ? cs.cjdkf : null;

		/// <summary>
		/// Gets session data for the current session of the socket.
		/// </summary>
		/// <value>
		/// Returns null if no TLS channel exists.
		/// </value>
		public fausy ufovw => _context is { } cs ? cs.mmyvp() : null;

		public dacku fufcd => _context is { } cs ? cs.yltpn : dacku.yfkwy;

		public byte[] jqmjf()
		{
			return _context?.hjqbt;
		}

		string ecral.ypwgf => _context?.rjbrk;

		/// <summary>
		/// Gets the negotiated protocol.
		/// </summary>
		/// <value>
		/// Returns null if no TLS channel exists.
		/// </value>
		public rpcqg qbrnd => _context?.piyzx;

		/// <summary>
		/// Gets the negotiated cipher suite.
		/// </summary>
		/// <value>
		/// Returns null if no TLS channel exists.
		/// </value>
		public rpcqg ydynk => _context?.sgzle;

		public bool lagne => _context != null;

		public TlsConnectionEnd wdxwq => _settings.wnvxp;

		public quvlt xhoeh => quvlt.dagsh;

		public override string ToString()
		{
			return _name;
		}

		public override int GetHashCode()
		{
			return _id;
		}

		/// <summary>
		/// Gets or sets the settings used when creating a new security context.
		/// </summary>
		public lrglg lafhr {
			get => pcrbl();
			set => craxm(value);
		}

		internal virtual lrglg pcrbl()
		{
			return _settings;
		}
		internal virtual void craxm(lrglg p0)
		{
			// Settings become fixed once ybczn is set on the current value; after that they can no
			// longer be replaced.
			if (_settings.ybczn)
				throw new InvalidOperationException(ez.fo(695));

			if (p0 == null)
				p0 = new lrglg();

			// A settings object with ybczn set is copied through tshqp before use, so the instance
			// the caller passed in is not the one stored.
			_settings = p0.ybczn ? p0.tshqp() : p0;
		}

		private void WriteDebugEvent(TlsDebugEventType p0, quhkk p1, hknrg p2)
		{
			if (p0 == (TlsDebugEventType)1)
			{
				_logger.fhmry(InfoLevel, typeof(fkond), _socket.GetHashCode(), ez.fo(61828), ez.fo(750));
				return;
			}

			// ignore alerts
			if (p0 == TlsDebugEventType.Alert)
				return;

			// The event group is the high 16 bits of the event type. For example, 200706 >> 16 =
			// 3, and 69632 >> 16 = 1.
			TlsDebugEventGroup tlsDebugEventGroup = (TlsDebugEventGroup)((int)p0 >> 16);
			var message = new StringBuilder();
			if (tlsDebugEventGroup == 0)
			{
				message.Append(ez.fo(536));
			}
			else if (tlsDebugEventGroup == TlsDebugEventGroup.StateChange)
			{
				// In the state-change group only event 200706 is logged. It writes the negotiated
				// value of fufcd at info level and the bytes from gmsvo at verbose level. Every
				// other state change is dropped.
				if (p0 == (TlsDebugEventType)200706)
				{
					_logger.fhmry(InfoLevel, typeof(fkond), _socket.GetHashCode(), ez.fo(61828), ixaom.tldkw(ez.fo(534), fufcd));
					byte[] data = _context.gmsvo;
					_logger.ezqai(VerboseLevel, typeof(fkond), _socket.GetHashCode(), ez.fo(61828), ez.fo(556), data, 0, data.Length);
				}
				return;
			}

			message.Append(GetGroupName(tlsDebugEventGroup));
			message.Append(':');
			message.Append(GetEventName(p0));
			if (p1 == quhkk.ekdiw)
			{
				message.Append(ez.fo(547));
			}
			else if (p1 == quhkk.vuiaw)
			{
				message.Append(ez.fo(596));
			}

			// Events with hknrg.dkepw are logged at info level (30), all others at debug level
			// (20).
			_logger.fhmry(p2 == hknrg.dkepw ? InfoLevel : DebugLevel, typeof(fkond), _socket.GetHashCode(), ez.fo(61828), message.ToString());
		}

		private static string GetGroupName(TlsDebugEventGroup p0)
		{
			return p0 switch
			{
				TlsDebugEventGroup.Info => ez.fo(43152),
				TlsDebugEventGroup.HandshakeMessage => ez.fo(581),
				TlsDebugEventGroup.Alert => ez.fo(628),
				TlsDebugEventGroup.StateChange => ez.fo(626),
				TlsDebugEventGroup.CipherSpec => ez.fo(614),
				_ => ez.fo(923) + p0.ToString(),
			};
		}

		private static string GetEventName(TlsDebugEventType p0)
		{
			// The numeric cases are matched first. Only values not listed there reach the named
			// switch below, where unknown values fall back to a prefix plus the enum text.
			switch ((int)p0)
			{
				case 1:
					return ez.fo(913);
				case 2:
					return ez.fo(959);
				case 4:
					return ez.fo(936);
				case 69632:
					return ez.fo(980);
				case 69633:
					return ez.fo(2121);
				case 69634:
					return ez.fo(1747);
				case 69643:
					return ez.fo(1936);
				case 69644:
					return ez.fo(1796);
				case 69645:
					return ez.fo(1819);
				case 69646:
					return ez.fo(971);
				case 69647:
					return ez.fo(1924);
				case 69648:
					return ez.fo(1019);
			}

			switch (p0)
			{
				case TlsDebugEventType.UnknownHandshakeMessage:
					return ez.fo(796);
				case TlsDebugEventType.Finished:
					return ez.fo(997);
				case TlsDebugEventType.Alert:
					return ez.fo(628);
				case TlsDebugEventType.ChangeCipherSpec:
					return ez.fo(809);
				case TlsDebugEventType.Secured:
					return ez.fo(824);
				case TlsDebugEventType.Closed:
					return ez.fo(816);
				case TlsDebugEventType.Negotiating:
					return ez.fo(772);
				default:
					return ez.fo(856) + p0.ToString();
			}
		}

		internal int erwow { get => _traceId; private set => _traceId = value; }

		/// <summary>
		/// Writes a debug event to the current logger if its level allows it.
		/// </summary>
		/// <param name="p0">Event type.</param>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		internal void ibzsz(TlsDebugEventType p0, quhkk p1, hknrg p2)
		{
			// Events are formatted only when a logger is attached and its level is at or below
			// info (30). This keeps string building off the path when logging is quieter.
			if (_logger is not null && _logger.ayvgl <= InfoLevel)
				WriteDebugEvent(p0, p1, p2);
		}

		/// <summary>
		/// Writes a debug event to the current logger if its level allows it.
		/// </summary>
		/// <param name="p0">Event type.</param>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <param name="p3"></param>
		internal void omgxe(TlsDebugEventType p0, quhkk p1, hknrg p2, nbjfe p3)
		{
			// The fourth argument is not used. Filtering and output match ibzsz.
			if (_logger is not null && _logger.ayvgl <= InfoLevel)
				WriteDebugEvent(p0, p1, p2);
		}

		/// <summary>
		/// Writes a debug event to the current logger if its level allows it.
		/// </summary>
		/// <param name="p0">Event type.</param>
		/// <param name="p1"></param>
		/// <param name="p2"></param>
		/// <param name="p3">Buffer containing data.</param>
		/// <param name="p4">Offset in the buffer.</param>
		/// <param name="p5">Length of data in the buffer.</param>
		internal void uwodp(TlsDebugEventType p0, quhkk p1, hknrg p2, byte[] p3, int p4, int p5)
		{
			// The buffer arguments are not logged. Only the event type, quhkk and hknrg values
			// reach the logger.
			if (_logger is not null && _logger.ayvgl <= InfoLevel)
				WriteDebugEvent(p0, p1, p2);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="zofas" /> class.
		/// </summary>
		public zofas() : this(new tzacy())
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="zofas" /> class.
		/// The address family is ignored.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public zofas(AddressFamily addressFamily) : this()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="zofas" /> class.
		/// </summary>
		public zofas(Socket socket) : this(new tzacy(socket))
		{
			// sanity checks - expects a blocking TCP stream socket
			switch (socket.SocketType)
			{
				// Only blocking TCP stream sockets are accepted. The check runs after the wrapper
				// has been built by the chained constructor.
				case SocketType.Stream:
					if (!socket.Blocking)
						throw new ArgumentException(ez.fo(52802), ez.fo(48071));
					if (socket.ProtocolType != ProtocolType.Tcp)
						throw new ArgumentException(ez.fo(53146), ez.fo(48071));
					break;
				default:
					throw new ArgumentException(ez.fo(52769), ez.fo(48071));
			}
		}

		/// <summary>
		/// The timeouts start at -1.
		/// </summary>
		private readonly puqor _timeouts = new(-1);

		/// <summary>
		/// Initializes a new instance of the <see cref="zofas" /> class.
		/// </summary>
		/// <param name="socket"></param>
		public zofas(jpvqs socket)
		{
			_socket = socket;
			_settings = new lrglg();
			erwow = _socket?.GetHashCode() ?? GetHashCode();
			_validator = null;
			_receiver = jebpd.cvtxm(_socket);
			// Interlocked gives each instance a distinct id even across threads. The id backs both
			// GetHashCode and the name from ToString.
			_id = Interlocked.Increment(ref s_instanceCount);
			_name = ixaom.ztpfx(ez.fo(228), GetType().Name, _id);
		}

		public int unrri(byte[] p0) => Send(p0, 0, p0.Length, SocketFlags.None);

		public int lyirf(byte[] p0, SocketFlags p1) => Send(p0, 0, p0.Length, p1);

		public int kdlaa(byte[] p0, int p1, SocketFlags p2) => Send(p0, 0, p1, p2);

		public int dhriy(byte[] p0, int p1, int p2) => Send(p0, p1, p2, SocketFlags.None);

		public int nfyjz(ArraySegment<byte> p0) => Send(p0.Array, p0.Offset, p0.Count, SocketFlags.None);

		public int spgpe(byte[] p0) => Receive(p0, 0, p0.Length, SocketFlags.None);

		public int hrjra(byte[] p0, SocketFlags p1) => Receive(p0, 0, p0.Length, p1);

		public int cjxil(byte[] p0, int p1, SocketFlags p2) => Receive(p0, 0, p1, p2);

		public int xupiw(byte[] p0, int p1, int p2) => Receive(p0, p1, p2, SocketFlags.None);

		public int lweaq(ArraySegment<byte> p0) => Receive(p0.Array, p0.Offset, p0.Count, SocketFlags.None);

		/// <summary>
		/// Creates a new security context and starts the TLS negotiation.
		/// </summary>
		public void divje()
		{
			// Only one security context may exist per socket. Once negotiation has started,
			// another call fails even if the earlier negotiation threw, because _context is
			// assigned before iaomh runs.
			if (_context is not null)
				throw new InvalidOperationException(ez.fo(195));

			// The context is published in _context before negotiating, so Connected, Poll and the
			// logger setter already see it while the handshake runs. It takes the server name
			// recorded by Connect, so Connect or ctrna must come first for that name to be used.
			ewenf smo = _context = new ewenf(this, _socket, _settings, _serverName);

			smo.vxber = _timeouts;
			smo.eivjh = _logger;

			smo.iaomh();

			// The receiver is switched to the context only after iaomh returns. If negotiation
			// throws, received data keeps coming from the plain path.
			_receiver.xelfs = smo;
		}

		public brhno<uyqnp> hhydq()
		{
			divje();
			return (brhno<uyqnp>)_context.yltpn.lrdwq();
		}

		public void lhrcp()
		{
			ewenf securityContext = _context;

			if (securityContext is null)
				throw new InvalidOperationException(ez.fo(855));

			securityContext.iaomh();
		}

		/// <summary>
		/// Detaches the current security context and shuts it down.
		/// </summary>
		public void qfiez()
		{
			// _context is cleared before the null check, so after this call the socket is in plain
			// mode even when it throws.
			ewenf securityContext = _context;
			_context = null;

			if (securityContext == null)
				throw new InvalidOperationException(ez.fo(855));
			// The context is shut down before the receiver is detached from it.
			securityContext.pyfln();
			_receiver.xelfs = null;
		}


		#region properties

		/// <summary>
		/// Gets or sets diagnostics logger.
		/// </summary>
		public ndyvw hjvmn
		{
			get => _logger;
			set
			{
				_logger = value;
				if (_context is { } sc)
				{
					sc.eivjh = value;
				}
			}
		}

		public npcon srgbp => s_factory;

		/// <summary>
		/// Establishes a connection to a remote host.
		/// </summary>
		/// <param name="remoteEP">
		/// An <b>EndPoint</b> representing the server to which the connection
		/// is to be established.
		/// </param>
		public void Connect(EndPoint remoteEP)
		{
			// The server name is derived from the endpoint before connecting, so a later
			// negotiation uses it.
			_serverName = gdifg.ymdwl(remoteEP);
			zyfyx(remoteEP);
		}

		internal virtual void zyfyx(EndPoint p0)
		{
			_socket.Connect(p0);
		}

		/// <summary>
		/// Establishes a connection to a remote host.
		/// </summary>
		/// <param name="serverName">The host to connect to.</param>
		/// <param name="serverPort">The port number of the host to connect to.</param>
		public void Connect(string serverName, int serverPort)
		{
			_serverName = serverName;
			clsnu(serverName, serverPort);
		}

		internal virtual void clsnu(string p0, int p1)
		{
			_socket.Connect(p0, p1);
		}

		/// <summary>
		/// Begins an asynchronous request for a connection to a network device.
		/// </summary>
		/// <param name="p0">An <b>EndPoint</b> that represents the remote device.</param>
		/// <param name="p1">An <b>AsyncCallback</b>  delegate that references the method to invoke when the operation is complete.</param>
		/// <param name="p2">A user-defined object that contains information about the connect operation.</param>
		/// <returns>An <b>IAsyncResult</b> that references the asynchronous connection.</returns>
		public IAsyncResult poqsu(EndPoint p0, AsyncCallback p1, object p2)
		{
			_serverName = gdifg.ymdwl(p0);
			return tmljk(p0, p1, p2);
		}

		internal virtual IAsyncResult tmljk(EndPoint p0, AsyncCallback p1, object p2)
		{
			return GetAsyncDraterior().poqsu(p0, p1, p2);
		}

		/// <summary>
		/// Begins an asynchronous request for a connection to a network device.
		/// </summary>
		/// <param name="p0">The host of the remote device.</param>
		/// <param name="p1">The port of the remote device.</param>
		/// <param name="p2">An <b>AsyncCallback</b>  delegate that references the method to invoke when the operation is complete.</param>
		/// <param name="p3">A user-defined object that contains information about the connect operation.</param>
		/// <returns>An <b>IAsyncResult</b> that references the asynchronous connection.</returns>
		public IAsyncResult yztax(string p0, int p1, AsyncCallback p2, object p3)
		{
			_serverName = p0;
			return vqcvx(p0, p1, p2, p3);
		}

		internal virtual IAsyncResult vqcvx(string p0, int p1, AsyncCallback p2, object p3)
		{
			return GetAsyncDraterior().yztax(p0, p1, p2, p3);
		}

		/// <summary>
		/// Ends a pending asynchronous connection request.
		/// </summary>
		/// <param name="p0">An IAsyncResult that stores state information and any user defined data
		/// for this asynchronous operation.
		/// </param>
		public void fsnsh(IAsyncResult p0)
		{
			ewqwk(p0);
		}

		internal virtual void ewqwk(IAsyncResult p0)
		{
			GetAsyncDraterior().fsnsh(p0);
		}
		#endregion


		#region not supported methods

		/// <exclude/>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public EndPoint bcroj(jpvqs p0)
		{
			throw new NotSupportedException();
		}

		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public IAsyncResult nmrji(jpvqs p0, AsyncCallback p1, object p2)
		{
			throw new NotSupportedException();
		}

		/// <exclude/>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public EndPoint evawx(IAsyncResult p0)
		{
			throw new NotSupportedException();
		}

		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public jpvqs ogjke()
		{
			throw new NotSupportedException();
		}

		/// <exclude/>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public IAsyncResult rlmtn(AsyncCallback p0, object p1)
		{
			throw new NotSupportedException();
		}

		/// <exclude/>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public jpvqs hinps(IAsyncResult p0)
		{
			throw new NotSupportedException();
		}

		#endregion


		#region send / receive

		/// <summary>
		/// Sends data. If TLS has been activated, data is sent using TLS protocol.
		/// </summary>
		/// <param name="buffer"></param>
		/// <param name="offset"></param>
		/// <param name="size"></param>
		/// <param name="socketFlags"></param>
		/// <returns>The number of bytes sent.</returns>
		public int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			// In TLS mode the socket flags are ignored and the requested size is reported as sent,
			// because qpbtv returns nothing. The plain path returns the socket's own count.
			ewenf smo = _context;
			if (smo is not null)
			{
				smo.qpbtv(buffer, offset, size);
			}
			else
			{
				return _socket.Send(buffer, offset, size, socketFlags);
			}
			return size;
		}

		/// <summary>
		/// Begins to asynchronously send data.
		/// </summary>
		/// <param name="p0">Buffer containing data to send.</param>
		/// <param name="p1">Data offset.</param>
		/// <param name="p2">Size of data to send.</param>
		/// <param name="p3">Socket flags.</param>
		/// <param name="p4">User delegate.</param>
		/// <param name="p5">State object to be passed to callback.</param>
		/// <returns>An IAsyncResult that references the asynchronous send. </returns>
		public IAsyncResult jcxwn(byte[] p0, int p1, int p2, SocketFlags p3, AsyncCallback p4, object p5)
		{
			return knugl.akapf<int>(() => Send(p0, p1, p2, p3), p4, p5);
		}

		/// <summary>
		/// Ends a pending asynchronous send.
		/// </summary>
		/// <param name="p0">An IAsyncResult that represents the pending request.</param>
		/// <returns>The number of bytes sent.</returns>
		public int ihcwp(IAsyncResult p0)
		{
			return knugl.srsxg<int>(p0);
		}

		/// <summary>
		/// Receives data. If TLS has been activated, data is received using TLS protocol.
		/// </summary>
		/// <param name="buffer">The storage location for received data.</param>
		/// <param name="offset">Location in buffer to store received data.</param>
		/// <param name="size">Number of bytes to receive.</param>
		/// <param name="socketFlags"></param>
		public int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			// The socket flags only apply to the plain path. The TLS path reads through the
			// context with the fourth argument false.
			ewenf securityContext = _context;
			if (securityContext is not null)
			{
				return securityContext.hzsan(buffer, offset, size, false);
			}
			else
			{
				return _socket.Receive(buffer, offset, size, socketFlags);
			}
		}

		internal int hamyp(byte[] p0, int p1, int p2, bool p3)
		{
			try
			{
				ewenf securityContext = _context;
				// Unlike Receive, this never falls back to the plain socket. It fails when no
				// context exists.
				if (securityContext is null)
					throw new InvalidOperationException(ez.fo(886));

				return securityContext.hzsan(p0, p1, p2, p3);
			}
			finally
			{
			}
		}

		/// <summary>
		/// Begins to asynchronously receive data.
		/// </summary>
		/// <param name="p0">Buffer to contain received data.</param>
		/// <param name="p1">Offset within the data buffer.</param>
		/// <param name="p2">Requested number of bytes to receive.</param>
		/// <param name="p3">Requested socket flags.</param>
		/// <param name="p4">User delegate.</param>
		/// <param name="p5">State object to be passed to callback.</param>
		/// <returns>An IAsyncResult that references the asynchronous read. </returns>
		public IAsyncResult hfikq(byte[] p0, int p1, int p2, SocketFlags p3, AsyncCallback p4, object p5)
		{
			return knugl.akapf<int>(() => Receive(p0, p1, p2, p3), p4, p5);
		}

		/// <summary>
		/// Ends a pending asynchronous read.
		/// </summary>
		/// <param name="p0">An IAsyncResult that represents the pending request.</param>
		/// <returns>The number of bytes received.</returns>
		public int qmprc(IAsyncResult p0)
		{
			return knugl.srsxg<int>(p0);
		}

		#endregion

		/// <summary>
		/// Begins an asynchronous TLS negotiation.
		/// </summary>
		/// <param name="p0"><see cref="AsyncCallback"/>.</param>
		/// <param name="p1"><see cref="object"/>.</param>
		/// <returns><see cref="IAsyncResult"/>.</returns>
		public IAsyncResult ckmja(AsyncCallback p0, object p1)
		{
			Task task = NegotiateAsync();
			return kfwly.vjnsd(p0, p1, task);
		}

		/// <summary>
		/// Ends an asynchronous operation started by <see cref="ckmja"/>.
		/// </summary>
		/// <param name="p0"><see cref="IAsyncResult"/>.</param>
		public void wzpsr(IAsyncResult p0)
		{
			kfwly.jplxf(p0);
		}

		/// <summary>
		/// Disables sends and/or receives on the underlying socket.
		/// </summary>
		/// <param name="how">One of the <see cref='SocketShutdown' /> values.</param>
		public void Shutdown(SocketShutdown how)
		{
			_socket.Shutdown(how);
		}

		/// <summary>
		/// Releases the resources used by the socket.
		/// </summary>
		public void Close()
		{
			// Close is idempotent. Dispose runs through here, and a second call does nothing.
			if (_closed)
				return;

			_closed = true;
			ewenf securityContext = _context;
			// _context is cleared before chyso runs, so concurrent callers fall back to the plain
			// path rather than a context being torn down.
			_context = null;

			if (securityContext != null)
			{
				securityContext.chyso();
				// When a context existed, the validator is only dropped, not disposed. It is
				// disposed here only when no negotiation took place.
				_validator = null;
			}
			else
			{
				_socket?.Close();
			}

			if (_validator != null)
				((IDisposable)_validator).Dispose();
		}

		/// <summary>
		/// Gets or sets the server name.
		/// </summary>
		public string ctrna { get => _serverName; set => _serverName = value; }

		/// <summary>
		/// Closes the socket and releases all associated resources.
		/// </summary>
		public void Dispose()
		{
			Close();
		}

		public ValueTask DisposeAsync()
		{
			throw CreateAsyncNotSupportedException();
		}

		internal fkond tmjfu { get => _owner; set => _owner = value; }

		/// <summary>
		/// Sets callback for handling certificate validation.
		/// </summary>
		/// <param name="p0"><see cref="puhjk"/>.</param>
		public void eofwx(puhjk p0)
		{
			if (p0 is null)
				throw new ArgumentNullException(ez.fo(31));

			_validator = p0;
		}

		public void djlqj(vtafs p0)
		{
			_configuration = p0;
		}

		public Task cmviv()
		{
			// Async negotiation is refused unless a configuration has been set and its osldw flag
			// is false.
			if (_configuration == null || _configuration.osldw)
				throw CreateAsyncNotSupportedException();

			return NegotiateAsync();
		}

		public async Task<brhno<uyqnp>> jfxeg()
		{
			await cmviv().ConfigureAwait(false);

			return (brhno<uyqnp>)_context.yltpn.lrdwq();
		}

		public Task<int> ygwsl(ArraySegment<byte> p0)
		{
			throw CreateAsyncNotSupportedException();
		}

		public Task<int> hhhtc(ArraySegment<byte> p0)
		{
			throw CreateAsyncNotSupportedException();
		}

		public Task zwjpp()
		{
			throw CreateAsyncNotSupportedException();
		}

		private Exception CreateAsyncNotSupportedException()
		{
			return new NotSupportedException(ez.fo(9));
		}

		private Task NegotiateAsync()
		{
			// StartNegotiation runs divje synchronously inside the task, so negotiation errors
			// surface when the task is awaited.
			return knugl.mggcy(new Func<Task>(StartNegotiation));
		}

		internal static fkond xinjy(jpvqs p0)
		{
			if (p0 is null)
				throw new ArgumentNullException(ez.fo(48071));

			fkond secureSocket = new(p0);

			return secureSocket;
		}

		cqjqc xdsyc.wouqp(sfknp p0)
		{
			if (p0 is null)
				throw new ArgumentNullException(ez.fo(212));

			zmjcm kind = p0.oepyz;
			// Without a context, every identity kind yields the jsqcl result. With one, sgxby
			// returns the context's hjqbt bytes.
			ewenf smo = _context;
			if (smo is null)
				return cqjqc.jsqcl(p0);

			switch (kind)
			{
				case zmjcm.sgxby:
					return cqjqc.hfnij(p0, smo.hjqbt);

				case zmjcm.wqytc:
					rpcqg protocol = qbrnd;
					return protocol is not null && protocol.ofjfy is { } s1 ? s1.rxtsr(sfknp.qjzkt) : cqjqc.jsqcl(p0);

				default:
					return cqjqc.jsqcl(p0);
			}
		}

		bool xdsyc.sfmuu(sfknp p0)
		{
			if (p0 is null)
				throw new ArgumentNullException(ez.fo(212));

			// No identity counts as available before negotiation, whatever its kind.
			return _context is not null ? s_supportedIdentities.rulbr(p0.oepyz) : false;
		}

		/// <summary>
		/// Gets the identity value of the given kind on a secured socket.
		/// </summary>
		/// <param name="p0"><see cref="zmjcm"/>.</param>
		/// <returns><see cref="cqjqc"/>.</returns>
		public cqjqc jyddn(zmjcm p0)
		{
			return ((xdsyc)this).wouqp(sfknp.zwadl(p0));
		}

		/// <summary>
		/// Checks whether the identity of the given kind is available on a secured socket.
		/// </summary>
		/// <param name="p0"><see cref="zmjcm"/>.</param>
		/// <returns>True if identity is available.</returns>
		public bool omeie(zmjcm p0)
		{
			return ((xdsyc)this).sfmuu(sfknp.zwadl(p0));
		}

		[isodz]
		private static umrne<zmjcm> s_supportedIdentities = jthds.afltp<zmjcm>(new zmjcm[] { zmjcm.sgxby, zmjcm.wqytc });

		private static SocketFactory s_factory = new();

		private Task StartNegotiation()
		{
			divje();
			return knugl.plsym;
		}

		private class SocketFactory : npcon
		{
			public jpvqs aujjv()
			{
				// Each socket the factory creates gets its own fresh wrapper from the default
				// constructor.
				return new zofas();
			}
		}
	}
}
