namespace przdo 
{
	using System;
	using System.Net;
	using System.Threading.Tasks;
	using Rebex;
	using System.Net.Sockets;
	using System.ComponentModel;
	
	/// <summary>
	/// Provides secure network communications using the SSL/TLS protocol.
	/// </summary>
	/// <include file='doc/common/TlsSocket.cst.xml' path='docs/class[@name="TlsSocket"]/remarks' /><example><include file='doc/common/TlsSocket.cst.xml' path='docs/class[@name="TlsSocket"]/example[@name="1"]' /></example>
	internal class kmuyi : lhgvg, abdis, sbjtz, global::System.IDisposable, rjukw, ytjff, fdyth, global::System.IAsyncDisposable
	{
		private const string AsyncNotSupportedMessage = "Async methods are not supported by the TlsSocket class. Please use TlsClientSocket class instead.";
		// underlying connection through which the TLS communication is performed
		private lhgvg underlying;
		// TLS state
		private eznec tlsState;
		// whether Close has already been performed
		private bool closed = false;
		// TLS configuration saved by ryjwk.set
		private pkoeo config;
		// extra debugging settings
		private lppqo debugLog;
		// server certificate validation filter
		private szxxp certificateValidator;
		// Identification (hash) of this socket
		private readonly int instanceId;
		// Identification (to_string) of this socket
		private readonly string instanceName;
		// TLS connection server name
		private string serverName;
		// Plain streaming decorator for underlying socket/stream
		private tbikc plainStream;
		// Custom certificate handler for underlying socket/stream
		private eqafg certificateHandler;
		// manager of the async operations upon this socket
		private lrvou asyncManager;

		private static int instanceCounter = 0;

		internal int yspwu
		{
			get { return ownerHash; }
			private set { ownerHash = value; }
		}
		private int ownerHash;

        /// <summary>
        /// Gets the underlying <see cref="Socket" />.
        /// </summary>
        /// <value>Underlying <see cref="Socket" />.</value>
        public Socket yyzgo => cukgr.issyu(underlying).bgnzd.vowcn(null);

        /// <summary>
        /// Gets the underlying connection as a socket supporting asynchronous connecting.
        /// </summary>
        /// <value>The underlying connection.</value>
        private abdis GetAsyncUnderlying() => (underlying as abdis) ?? throw new NotSupportedException("Underlying socket is not a TlsClientSocket or TlsServerSocket.");

        /// <summary>
        /// Gets or sets the timeout (in milliseconds) for both send and receive operations.
        /// </summary>
        /// <value>Timeout (in milliseconds) for both send or receive operations.</value>
		public int Timeout
		{
			get { return timeouts.bljga; }
			set
			{
				timeouts.yeknf(value);
				// The underlying connection may be null when this instance was built from a null
				// stream. In that case only the local timeouts object keeps the value, and the TLS
				// state reads it through obklx when bddou runs.
				if (underlying != null) { underlying.Timeout = timeouts.djdrl; }
			}
		}

        /// <summary>
        /// Gets or sets the timeout (in milliseconds) for receive operations.
        /// </summary>
        /// <value>Timeout (in milliseconds) for receive operations.</value>
		int ytjff.ovavs
		{
            get { return timeouts.bljga; }
			// The new value goes to the raw socket's ReceiveTimeout when wopni is set. Otherwise
			// it goes to the underlying connection's shared Timeout, which also changes the send
			// timeout there.
			set { timeouts.tmhhe(value);  var s = cukgr.issyu(underlying).bgnzd; if (s.wopni) { s.zqxrh().ReceiveTimeout = timeouts.djdrl;  return; } underlying.Timeout = timeouts.djdrl; }
		}

        /// <summary>
        /// Gets or sets the timeout (in milliseconds) for send operations.
        /// </summary>
        /// <value>Timeout (in milliseconds) for send operations.</value>
        int ytjff.elcuf
        {
            get { return timeouts.upqso; }
            // This mirrors the receive setter. Without the raw socket, the shared Timeout on the
            // underlying connection is overwritten, which also changes the receive timeout.
            set { timeouts.vfgtc(value);  var s = cukgr.issyu(underlying).bgnzd; if (s.wopni) { s.zqxrh().SendTimeout = timeouts.xtaxd;  return; } underlying.Timeout = timeouts.xtaxd; }
        }

        /// <summary>
        /// Gets the remote <see cref="EndPoint" /> identifying the connected peer.
        /// </summary>
        /// <value>Remote <see cref="EndPoint" /> identifying the connected peer.</value>
        /// <remarks>
        /// <para>
        /// Applications that connect by name can check the value of the <see cref="RemoteEndPoint" />
        /// property after connection to find out which IP address was chosen.
        /// </para>
        /// </remarks>
		public EndPoint RemoteEndPoint => underlying.RemoteEndPoint;

        /// <summary>
        /// Gets the local <see cref="EndPoint" />.
		/// </summary>
        /// <value>Local <see cref="EndPoint" />.</value>
		public EndPoint LocalEndPoint => underlying.LocalEndPoint; 
		public twwfz rqgpl => new twwfz(underlying);
		/// <summary>
		/// Once a TLS state exists its own connected flag wins over the underlying connection.
		/// After Close or yqqzr clears the state, the underlying value is reported again.
		/// </summary>
		public bool Connected => tlsState?.tcftq ?? underlying.Connected;

        /// <summary>
        /// This blocks the calling thread until the task from the async manager finishes, then
        /// returns its result.
        /// </summary>
        public int zossp { get { var task = asyncManager.jdkju(); bakru.cxkkx(task); return task.Result; } }
	
		/// <summary>
		/// The three checks give the same result, jutgs: the underlying connection reports jutgs,
		/// vxjkl is set, or buffered byte count bowhl is positive. In every other case the result
		/// is jdcfo, and that includes having no TLS state.
		/// </summary>
		public cahlb ukytc() { if (miozk.ajanq(underlying) == cahlb.jutgs) { return cahlb.jutgs; } if (tlsState is { vxjkl: true }) { return cahlb.jutgs; } if (tlsState?.bowhl > 0) { return cahlb.jutgs; } else { return cahlb.jdcfo; } }

        /// <summary>
        /// Tests if <see cref="TlsClientSocket" /> is readable or not yet written or closed
        /// within the time limit. For Client TLS, it may return
        /// <see langword="True" /> even when no ApplicationData is available for <see cref="Receive(byte[], int, int, SocketFlags)" /> but
        /// the plain socket is still readable.
        /// </summary>
        /// <param name="microSeconds">The time to wait for the operation to complete, in microseconds.</param>
        /// <param name="mode">Check mode.</param>
        /// <returns><see langword="True" /> if connection is readable or not yet written or closed, <see langword="false" /> if timed out.</returns>
        public bool Poll(int microSeconds, iasyd mode)
		{
			// Poll works on a single snapshot of the TLS state, so it behaves the same even if
			// another thread replaces or clears the field during the loop.
			var @do = tlsState;
			// With no TLS session started, the wait is handed straight to the underlying
			// connection and the poll mode is passed through unchanged.
			if (@do == null)
			{
				return underlying.Poll(microSeconds, mode);
			}

			// Each pass asks the TLS state to make progress by calling nwtpm. The loop ends only
			// by returning true (buffered data or state mauss) or false (the plain poll timed
			// out). A full microSeconds wait can happen on each pass, so the total wait is not
			// capped at microSeconds.
			while (true)
			{
				// Data that is already buffered counts as readable with no further I/O, so the
				// method returns without touching the underlying connection.
				if (@do.bowhl > 0) { return true; }

				// The underlying connection is polled only while vxjkl is false. When it is true,
				// the loop goes straight to nwtpm without waiting on the plain socket.
				if (!@do.vxjkl)
				{
					if (@do.ltmdl == ewlhv.mauss) { return true; }

					// A timeout on the plain connection ends the whole poll with false, even if a
					// TLS record is only partly received.
					if (!underlying.Poll(microSeconds, mode)) { return false; }
				}

				@do.nwtpm();
			}
		}
		bool sbjtz.aekqz(int microSeconds)  { return Poll(microSeconds, iasyd.lfphy); }

        [Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public string kfohv => tlsState?.nqiwg;

        public uurjx przfn => tlsState?.lcmhc();
	
			public thhxc swkvg => tlsState?.juakh ?? thhxc.sxgiy;
	
		public byte[] cvilm() { return tlsState?.knnbt; }

        /// <summary>
        /// Gets hostname that is sent in the server_name extension during TLS handshake.
        /// </summary>
        /// <value>Hostname that is sent in the server_name extension during TLS handshake.</value>
		string ytjff.lddmc => tlsState?.ikbva;

		public oclel ztgnh => tlsState?.cnbhr;

		public oclel lisyj => tlsState?.mwgbo;
	
		public bool lgyzl => tlsState != null;
	
		public Rebex.Net.TlsConnectionEnd pztpp => config.itxch;

        /// <summary>
        /// Gets the type of socket.
        /// </summary>
        /// <value>The type of socket.</value>
		public wbnkd yvjtf => wbnkd.ajjuo;
	
		/// <summary>
		/// Returns a string that represents the current <see cref="TlsSocket" />.
		/// </summary>
	    /// <returns>A string that represents the current <see cref="TlsSocket" />.</returns>
	    public override string ToString() { return instanceName; }
	
	    /// <summary>
		/// Serves as a hash function for a particular type.
	    /// </summary>
	    /// <returns>A hash code for the current <see cref="TlsSocket" />.</returns>
	    public override int GetHashCode() { return instanceId; }
	
	    /// <summary>
		/// Gets or sets the configuration that this socket is obeying.
		/// </summary>
		/// <value>The configuration that this socket or decorator is using.</value>
		public pkoeo ryjwk { get { return fcgjh(); } set { bubrr(value); } }
		internal virtual pkoeo fcgjh() { return config; }
		/// <summary>
		/// Once the current configuration has zenfh set, it can no longer be replaced. A null
		/// argument stands for a fresh default configuration. A configuration that already has
		/// zenfh set is stored as the result of jptwx, not as the caller's instance.
		/// </summary>
		internal virtual void bubrr(pkoeo configuration) { if (config.zenfh) { throw new InvalidOperationException("Cannot set config in this state."); } if (configuration is null) { configuration = new pkoeo(); } if (configuration.zenfh) { config = configuration.jptwx(); } else { config = configuration; } }

		private void WriteDebugMessage(Rebex.Net.TlsDebugEventType eventType, jhofo direction, colsb side)
		{
			// Event code 1 is logged at Info as the start of the handshake, and nothing else is
			// done for it.
			if ((int)eventType == 1)
			{
				debugLog.lztxf(jvmqm.Info, typeof(tbikc), underlying.GetHashCode(), "TlsSocket.WriteDebugMessage", "TLS handshake started: client hello sent.");
				return;
			}

			// Alerts are dropped here and never reach the log.
			if (eventType == Rebex.Net.TlsDebugEventType.Alert)
			{
				return;
			}

			// The upper 16 bits of the event code pick the group. For example, 200706 >> 16 gives
			// group 3.
			Rebex.Net.TlsDebugEventGroup group = (Rebex.Net.TlsDebugEventGroup)((int)eventType >> 16);
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			if (group == default(Rebex.Net.TlsDebugEventGroup))
			{
				sb.Append("Connection error: ");
			}
			else if (group == Rebex.Net.TlsDebugEventGroup.StateChange)
			{
				// Within the StateChange group only code 200706 is logged. It writes a success
				// line plus a Verbose hex dump of the negotiated session packet. All other state
				// changes write nothing.
				if ((int)eventType == 200706)
				{
					debugLog.lztxf(jvmqm.Info, typeof(tbikc), underlying.GetHashCode(), "TlsSocket.WriteDebugMessage", roihn.ihwnc("Successfully secured connection with {0}.", swkvg));
					// This reads tlsState without a null check, so it relies on the session still
					// being present while this event is raised.
					var negotiatedSessionPacket = tlsState.gnxub;
					debugLog.nwbrn(jvmqm.Verbose, typeof(tbikc), underlying.GetHashCode(), "TlsSocket.WriteDebugMessage", "TLS handshake: negotiated session packet", negotiatedSessionPacket, 0, negotiatedSessionPacket.Length);
				}
				return;
			}

			sb.Append(GetGroupName(group));
			sb.Append(':');
			sb.Append(GetEventName(eventType));

			switch (direction)
			{
				case jhofo.njair:
					sb.Append(", incoming");
					break;
				case jhofo.bkevw:
					sb.Append(", outgoing");
					break;
			}

			// Events from side qgxsj are logged at Info and those from other sides at Debug, all
			// under the underlying connection's hash.
			debugLog.lztxf(side == colsb.qgxsj ? jvmqm.Info : jvmqm.Debug, typeof(tbikc), underlying.GetHashCode(), "TlsSocket.WriteDebugMessage", sb.ToString());
		}

		private static string GetGroupName(Rebex.Net.TlsDebugEventGroup group)
		{
			switch (group)
			{
				case Rebex.Net.TlsDebugEventGroup.Info:
					return "Info";
				case Rebex.Net.TlsDebugEventGroup.HandshakeMessage:
					return "HandshakeMessage";
				case Rebex.Net.TlsDebugEventGroup.Alert:
					return "Alert";
				case Rebex.Net.TlsDebugEventGroup.StateChange:
					return "StateChange";
				case Rebex.Net.TlsDebugEventGroup.CipherSpec:
					return "CipherSpec";
				default:
					// Unnamed groups fall back to the enum's own ToString text.
					return "#0x" + group.ToString();
			}
		}
	
		private static string GetEventName(Rebex.Net.TlsDebugEventType eventType)
		{
			// The raw codes 1, 2 and 4 are checked before the named cases, so they take these
			// labels even if a named value shares the code.
			switch ((int)eventType)
			{
				case 1:
					return "Event1";
				case 2:
					return "Event2";
				case 4:
					return "Event4";
			}

			switch (eventType)
			{
				case Rebex.Net.TlsDebugEventType.HelloRequest: return "HelloRequest";
				case Rebex.Net.TlsDebugEventType.ClientHello: return "ClientHello";
				case Rebex.Net.TlsDebugEventType.ServerHello: return "ServerHello";
				case Rebex.Net.TlsDebugEventType.Certificate: return "Certificate";
				case Rebex.Net.TlsDebugEventType.ServerKeyExchange: return "ServerKeyExchange";
				case Rebex.Net.TlsDebugEventType.CertificateRequest: return "CertificateRequest";
				case Rebex.Net.TlsDebugEventType.ServerHelloDone: return "ServerHelloDone";
				case Rebex.Net.TlsDebugEventType.CertificateVerify: return "CertificateVerify";
				case Rebex.Net.TlsDebugEventType.ClientKeyExchange: return "ClientKeyExchange";
				case Rebex.Net.TlsDebugEventType.Finished: return "Finished";
				case Rebex.Net.TlsDebugEventType.CertificateStatus: return "CertificateStatus";
				case Rebex.Net.TlsDebugEventType.UnknownHandshakeMessage:
					return "UnknownHandshakeMessage";
				case Rebex.Net.TlsDebugEventType.Alert:
					return "Alert";
				case Rebex.Net.TlsDebugEventType.ChangeCipherSpec:
					return "ChangeCipherSpec";
				case Rebex.Net.TlsDebugEventType.Negotiating:
					return "Negotiating";
				case Rebex.Net.TlsDebugEventType.Secured:
					return "Secured";
				case Rebex.Net.TlsDebugEventType.Closed:
					return "Closed";
				default:
					return "#0x" + eventType.ToString();
			}
		}
	
		internal void dlzpt(Rebex.Net.TlsDebugEventType eventType, jhofo direction, colsb side)
		{
			// The loop runs at most once because of the break, so it acts as an if that tests for
			// a log. The level check reads the field again, not the local copy.
			var df = debugLog;
			while (df != null)
			{
				if ((int)debugLog.sdkhx <= (int)jvmqm.Info)
				{
					WriteDebugMessage(eventType, direction, side);
				}

				break;
			}
		}
	
		/// <summary>
		/// Same as dlzpt. The details argument is not used in the message.
		/// </summary>
		internal void wzxtv(Rebex.Net.TlsDebugEventType eventType, jhofo direction, colsb side, acrum details)
		{
			var df = debugLog;
			while (df != null)
			{
				if ((int)debugLog.sdkhx <= (int)jvmqm.Info)
				{
					WriteDebugMessage(eventType, direction, side);
				}

				break;
			}
		}
	
		/// <summary>
		/// Same as dlzpt. The buffer arguments are not written to the log.
		/// </summary>
		internal void cbbcd(Rebex.Net.TlsDebugEventType eventType, jhofo direction, colsb side, byte[] buffer, int offset, int count)
		{
			var df = debugLog;
			while (df != null)
			{
				if ((int)debugLog.sdkhx <= (int)jvmqm.Info)
				{
					WriteDebugMessage(eventType, direction, side);
				}

				break;
			}
		}



		#region Initializing

		/// <summary>
		/// Initializes a new instance of the <see cref="TlsSocket" /> class.
		/// </summary>
		public kmuyi() : this(new jowgp()) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="TlsSocket" /> class.
		/// </summary>
		/// <param name="addressFamily">One of the <see cref="T:System.Net.Sockets.AddressFamily" /> values.</param>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public kmuyi(AddressFamily addressFamily) : this() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TlsSocket" /> class.
        /// </summary>
        /// <param name="socket">The underlying network socket.</param>
        /// <exception cref="ArgumentException">Specified <paramref name="socket" /> is not of type TCP stream.</exception>
        /// <exception cref="ArgumentException"><paramref name="socket" /> is not blocking socket.</exception>
        public kmuyi(Socket socket) : this(new jowgp(socket))
		{
			// Only TCP stream sockets are accepted, and the socket must be blocking. These checks
			// run after the base constructor has already wrapped the socket.
			switch (socket.SocketType)
			{
				case SocketType.Stream:
					break;
				default:
					throw new ArgumentException("The socket is not of type TCP stream.", nameof(socket));
			}

			if (!socket.Blocking) { throw new ArgumentException("Only blocking socket is supported.", "socket"); }

			switch (socket.ProtocolType)
			{
				case ProtocolType.Tcp:
					break;
				default:
					throw new ArgumentException("Only blocking TCP stream sockets are supported.", "socket");
			}
		}

		/// <summary>
		/// Starts at -1. Values are stored here first and then pushed to the underlying connection
		/// or the TLS state.
		/// </summary>
		private readonly ufzmd timeouts = new ufzmd(-1);

		/// <summary>
		/// Initializes a new instance of the <see cref="TlsSocket" /> class.
		/// </summary>
		/// <param name="underlyingStream">The <see cref="lhgvg" /> instance to use for send and receive.</param>
		public kmuyi(lhgvg underlyingStream) : base()
		{
			underlying = underlyingStream;

			config = new pkoeo();

			// The owner hash follows the underlying connection when there is one, so debug lines
			// and the owner id point to the same object.
			yspwu = underlying == null ? GetHashCode() : underlying.GetHashCode();

			certificateHandler = null;
			asyncManager = lrvou.gllbr(underlying);

			// Interlocked.Increment keeps ids unique across threads. The first instance gets 1,
			// which makes its name "<TypeName>-1".
			instanceId = global::System.Threading.Interlocked.Increment(ref instanceCounter);
			instanceName = roihn.ozcij("{0}-{1}", GetType().Name, instanceId);
		}

		#endregion

		#region Sending
		/// <summary>
		/// Sends data to a socket (the socket must be in a connected state).
		/// </summary>
		/// <param name="buffer">A byte array that contains the data to be sent.</param>
        /// <returns>The number of bytes sent to the socket.</returns>
        public int qowew(byte[] buffer) { return Send(buffer, 0, buffer.Length, SocketFlags.None);  }

		/// <summary>
		/// Sends data to a socket (the socket must be in a connected state).
		/// </summary>
		/// <param name="buffer">A byte array that contains the data to be sent.</param>
		/// <param name="socketFlags">Flags specifying the way in which the call is made.</param>
        /// <returns>The number of bytes sent to the socket.</returns>
        public int meujq(byte[] buffer, System.Net.Sockets.SocketFlags socketFlags) { return Send(buffer, 0, buffer.Length, socketFlags);  }

		/// <summary>
		/// Sends data to a socket (the socket must be in a connected state).
		/// </summary>
		/// <param name="buffer">A byte array that contains the data to be sent.</param>
		/// <param name="size">The number of bytes to send.</param>
		/// <param name="socketFlags">Flags specifying the way in which the call is made.</param>
        /// <returns>The number of bytes sent to the socket.</returns>
        public int bnuch(byte[] buffer, int size, System.Net.Sockets.SocketFlags socketFlags) { return Send(buffer, 0, size, socketFlags);  }

		/// <summary>
		/// Sends data to a socket (the socket must be in a connected state).
		/// </summary>
		/// <param name="buffer">A byte array that contains the data to be sent.</param>
		/// <param name="offset">The position in the data buffer at which to begin sending data.</param>
		/// <param name="size">The number of bytes to send.</param>
        /// <returns>The number of bytes sent to the socket.</returns>
        public int azotx(byte[] buffer, int offset, int size) { return Send(buffer, offset, size, SocketFlags.None);  }

		/// <summary>
		/// Sends data to a socket (the socket must be in a connected state).
		/// </summary>
		/// <param name="buffer">An <see cref="ArraySegment{T}" /> object that contains the data to be sent.</param>
        /// <returns>The number of bytes sent to the socket.</returns>
        public int mxoak(System.ArraySegment<byte> buffer) { return Send(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);  }
		#endregion

		#region Receiving

		/// <summary>
		/// Receives data from a socket (the socket must be in a connected state).
		/// </summary>
		/// <param name="buffer">A byte array that contains the data received.</param>
        /// <returns>The number of bytes received.</returns>
		public int laspz(byte[] buffer) { return Receive(buffer, 0, buffer.Length, SocketFlags.None);  }

		/// <summary>
		/// Receives data from a socket (the socket must be in a connected state).
		/// </summary>
		/// <param name="buffer">A byte array that contains the data received.</param>
		/// <param name="socketFlags">Flags specifying the way in which the call is made.</param>
        /// <returns>The number of bytes received.</returns>
		public int nnrpd(byte[] buffer, System.Net.Sockets.SocketFlags socketFlags) { return Receive(buffer, 0, buffer.Length, socketFlags);  }

		/// <summary>
        /// Receives data from a socket (the socket must be in a connected state).
		/// </summary>
        /// <param name="buffer">A byte array that contains the data received.</param>
		/// <param name="size">The number of bytes to receive.</param>
		/// <param name="socketFlags">Flags specifying the way in which the call is made.</param>
        /// <returns>The number of bytes received.</returns>
        public int dzryf(byte[] buffer, int size, System.Net.Sockets.SocketFlags socketFlags) { return Receive(buffer, 0, size, socketFlags);  }

		/// <summary>
        /// Receives data from a socket (the socket must be in a connected state).
		/// </summary>
        /// <param name="buffer">A byte array that contains the data received.</param>
		/// <param name="offset">The position in the data buffer at which to begin receiving data.</param>
		/// <param name="size">The number of bytes to receive.</param>
        /// <returns>The number of bytes received.</returns>
        public int mojie(byte[] buffer, int offset, int size) { return Receive(buffer, offset, size, SocketFlags.None);  }

		/// <summary>
        /// Receives data from a socket (the socket must be in a connected state).
		/// </summary>
		/// <param name="buffer">An <see cref="ArraySegment{T}" /> object that contains the data received.</param>
        /// <returns>The number of bytes received.</returns>
        public int pzfdp(System.ArraySegment<byte> buffer) { return Receive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);  }
	
		#endregion //Receiving

		#region Handling lifetime

		/// <summary>
		/// Starts secure transmission.
		/// </summary>
		/// <exception cref="InvalidOperationException">Cannot start while the connection is in progress.</exception>
		public void bddou()
		{
			var state = tlsState;
			// A session may be started only once, so a second call throws while a state exists.
			// yqqzr or Close clears the state.
			if (state != null) { throw new InvalidOperationException("The underlying connection is not yet opened."); }
			// The server name saved by Connect or qzxrj is captured here. Changing it afterwards
			// has no effect on this session.
			state = new eznec(this, underlying, config, serverName);
			tlsState = state;
			// Timeouts and the debug log are attached before myerk runs, so the handshake already
			// uses them.
			state.obklx = timeouts;
			state.gmkct = debugLog;
			state.myerk();
			// The async manager sees the state only after myerk returns. If the handshake throws,
			// tlsState stays set and the manager does not get it.
			asyncManager.wrlvj = state;
		}

		/// <summary>
		/// Starts secure transmission.
		/// </summary>
		/// <exception cref="InvalidOperationException">Cannot start while the connection is in progress.</exception>
		public nhffi<srecq> orpdo() { bddou(); return (nhffi<srecq>)tlsState.juakh.roybo(); }
	
		/// <summary>
		/// Continues secure transmission on the already started session.
		/// </summary>
		/// <exception cref="InvalidOperationException">Connection is not in progress.</exception>
		public void yjohz() { var nn = tlsState ?? throw new InvalidOperationException("Connection is not in progress."); nn.myerk(); }
	
		/// <summary>
		/// Ends secure transmission.
		/// </summary>
		/// <exception cref="InvalidOperationException">Connection is not in progress.</exception>
		public void yqqzr()
		{
			var nn = tlsState;
			// The field is cleared before the null check and before bhsjn runs, so the socket
			// drops back to plain mode even if bhsjn throws.
			tlsState = null;
			if (nn == null) { throw new InvalidOperationException("Connection is not in progress."); }
			
			nn.bhsjn();
			asyncManager.wrlvj = null;
		}
	
		public lppqo zeuuq
		{
			get { return debugLog; }
			// This also updates a running session so that logging changes take effect immediately.
			set { debugLog = value; var p = tlsState; if (p != null) { p.gmkct = value; } }
		}
		
		public emphy kexzp
		{
			get { return factory; }
		}
		/// <summary>
		/// Connects to a specified network host.
		/// </summary>
		/// <param name="remoteEP">An <see cref="EndPoint" /> that represents the host server.</param>
		public void Connect(EndPoint remoteEP) { serverName = miozk.guopt(remoteEP); rylyz(remoteEP); }
		internal virtual void rylyz(EndPoint remoteEP) { underlying.Connect(remoteEP); }
		
		/// <summary>
		/// Connects to a specified network host.
		/// </summary>
		/// <param name="serverName">The host name of host server.</param>
		/// <param name="serverPort">The host port.</param>
		public void Connect(string serverName, int serverPort) { this.serverName = serverName; ipted(serverName, serverPort); }
		internal virtual void ipted(string host, int port) { underlying.Connect(host, port); }
	
		/// <summary>
		/// Begins an asynchronous request for a remote endpoint connection.
		/// </summary>
		/// <param name="remoteEndPoint">The remote endpoint to which to connect.</param>
		/// <param name="callback">The callback method to invoke when the send operation completes.</param>
		/// <param name="state">User-defined data.</param>
        /// <returns>An object that references the asynchronous send.</returns>
		public global::System.IAsyncResult lxjhw(EndPoint remoteEndPoint, global::System.AsyncCallback callback, object state) { serverName = miozk.guopt(remoteEndPoint); return ihpcm(remoteEndPoint, callback, state); }
		internal virtual global::System.IAsyncResult ihpcm(EndPoint remoteEndPoint, global::System.AsyncCallback callback, object state) { return GetAsyncUnderlying().lxjhw(remoteEndPoint, callback, state); }
	
		/// <summary>
		/// Begins an asynchronous request for a remote host connection.
		/// </summary>
		/// <param name="host">The name of the remote host to which to connect.</param>
		/// <param name="port">The port number of the remote host.</param>
		/// <param name="callback">The callback method to invoke when the send operation completes.</param>
		/// <param name="state">User-defined data.</param>
        /// <returns>An object that references the asynchronous send.</returns>
		public global::System.IAsyncResult bsbbj(string host, int port, global::System.AsyncCallback callback, object state) { serverName = host; return pfpfa(host, port, callback, state); }
		internal virtual global::System.IAsyncResult pfpfa(string host, int port, global::System.AsyncCallback callback, object state) { return GetAsyncUnderlying().bsbbj(host, port, callback, state); }
	
		/// <summary>
		/// Ends a pending asynchronous connection request.
		/// </summary>
		/// <param name="asyncResult">An <see cref="System.IAsyncResult" /> that stores state information for this asynchronous operation.</param>
		public void vstta(global::System.IAsyncResult asyncResult) { kdsrs(asyncResult); }
		internal virtual void kdsrs(global::System.IAsyncResult asyncResult) { GetAsyncUnderlying().vstta(asyncResult); }

		#endregion

		#region Connection

		/// <summary>
		/// Performs write operations while a connection is in an established state.
		/// </summary>
		/// <param name="buffer">A byte array of outgoing data.</param>
		/// <param name="offset">The position in the buffer at which to begin sending data.</param>
		/// <param name="size">The number of bytes to send.</param>
        /// <param name="socketFlags">Flags specifying the way in which the call is made.</param>
		/// <returns>The number of bytes sent.</returns>
		/// <exception cref="System.Net.Sockets.SocketException">The socket is not connected to a remote host.</exception>
		public int Send(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags) { var ee = tlsState; if (ee != null) { ee.ibdtj(buffer, offset, size); } else { return underlying.Send(buffer, offset, size, socketFlags); } return size; }
	
		/// <summary>
		/// Begins an asynchronous send request on a connected socket.
		/// </summary>
		/// <param name="buffer">
		/// An array of type <see cref="byte" /> that contains the data to send.
		/// </param>
		/// <param name="offset">
		/// The position in the buffer at which to begin sending data.
		/// </param>
		/// <param name="size">The number of bytes to send.</param>
		/// <param name="socketFlags">Flags specifying the way in which the call is made.</param>
		/// <param name="callback">
		/// An AsyncCallback delegate that references the <see cref="aksgk" />
		/// method to invoke when the operation is complete.
		/// </param>
		/// <param name="state">
		/// A user-defined object containing information about the operation.
		/// This object is passed back to the method after the operation is complete.
		/// </param>
		/// <returns>An object that references the asynchronous transmission.</returns>
		public global::System.IAsyncResult ladjt(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags, global::System.AsyncCallback callback, object state) { return rlpyr.awwbi(() => Send(buffer, offset, size, socketFlags), callback, state); }
	
		/// <summary>
		/// Ends a pending asynchronous send.
		/// </summary>
		/// <param name="asyncResult">An <see cref="System.IAsyncResult" /> instance containing information about the asynchronous operation.</param>
		public int aksgk(global::System.IAsyncResult asyncResult) { return rlpyr.arftg<int>(asyncResult); }
	
		/// <summary>
		/// Performs reads operations while a connection is in an established state.
		/// </summary>
        /// <param name="buffer">A byte array of incoming data.</param>
		/// <param name="offset">The position in the buffer at which to begin receiving data.</param>
		/// <param name="size">The number of bytes to receive.</param>
        /// <param name="socketFlags">Flags specifying the way in which the call is made.</param>
        /// <returns>The number of bytes received.</returns>
        /// <exception cref="T:System.Net.Sockets.SocketException">The socket is not connected to a remote host.</exception>
		public int Receive(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags) { var mm = tlsState; if (mm == null) { return underlying.Receive(buffer, offset, size, socketFlags); } return mm.idcxm(buffer, offset, size, false); }
	
		/// <summary>
		/// Performs reads operations on a secured connection.
		/// </summary>
		/// <param name="buffer">A byte array of incoming data.</param>
		/// <param name="offset">The position in the buffer at which to begin receiving data.</param>
		/// <param name="size">The number of bytes to receive.</param>
        /// <param name="flag">Receive option passed to the TLS layer.</param>
        internal int ruhnn(byte[] buffer, int offset, int size, bool flag) { var nn = tlsState; if (nn == null) { throw new InvalidOperationException("Connection is not secured."); } return nn.idcxm(buffer, offset, size, flag); }
	
		/// <summary>
		/// Begins an asynchronous recive request from a connected socket.
		/// </summary>
		/// <param name="buffer">
		/// An array of type <see cref="byte" /> for received data.
		/// </param>
		/// <param name="offset">
		/// The position in the buffer at which to store received data.
		/// </param>
		/// <param name="size">The number of bytes to receive.</param>
		/// <param name="socketFlags">Flags specifying the way in which the call is made.</param>
		/// <param name="callback">
		/// An AsyncCallback delegate that references the <see cref="pmnvn" />
		/// method to invoke when the operation is complete.
		/// </param>
		/// <param name="state">
		/// A user-defined object containing information about the operation.
		/// This object is passed back to the method after the operation is complete.
		/// </param>
		/// <returns>An object that references the asynchronous receive.</returns>
		public global::System.IAsyncResult bhhfc(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags, global::System.AsyncCallback callback, object state) { return rlpyr.awwbi(() => Receive(buffer, offset, size, socketFlags), callback, state); }
	
		/// <summary>
		/// Ends a pending asynchronous read.
		/// </summary>
		/// <param name="asyncResult">An <see cref="IAsyncResult" /> that stores state information and any user defined data for this asynchronous operation.</param>
        /// <returns>The number of bytes read.</returns>
		public int pmnvn(global::System.IAsyncResult asyncResult) { return rlpyr.arftg<int>(asyncResult); }
		#endregion

		#region shutdown

		/// <summary>
		/// Begins an asynchronous request to start secure transmission.
		/// </summary>
		/// <param name="callback">
		/// An AsyncCallback delegate that references the <see cref="wepfg" />
		/// method to invoke when the operation is complete.
		/// </param>		
		/// <param name="state">
		/// A user-defined data that contain information about the operation.
		/// This object is passed back to the method after the operation is complete.
		/// </param>
		/// <returns>An object that references the asynchronous call.</returns>
		public global::System.IAsyncResult wlhkf(global::System.AsyncCallback callback, object state) { var task = NegotiateAsync(); return nngqc.mmltg(callback,state,task); }

		/// <summary>
		/// Ends an asynchronous request to start secure transmission.
		/// </summary>
	    /// <param name="asyncResult">Async call.</param>
		public void wepfg(global::System.IAsyncResult asyncResult) { nngqc.lwzxh(asyncResult); }
	
		/// <summary>
		/// Disables sends and receives on underlying socket.
		/// </summary>
		public void Shutdown(SocketShutdown how) { underlying.Shutdown(how); }

		#endregion

		#region implicit close

		/// <summary>
		/// Closes the stream and all corresponding resources.
		/// </summary>
		public void Close()
		{
			// Close runs only once. Later calls and Dispose do nothing.
			if (closed) { return; }
			closed = true;
			var p = tlsState;
			if (p != null)
			{
				// The field is cleared before vzxsg runs, so other readers stop seeing the session
				// even if shutting it down throws.
				tlsState = null;
				p.vzxsg();
				// The handler is cleared when a session existed, so the Dispose below only runs
				// for a handler that was set without any TLS session. The underlying connection is
				// closed afterwards.
				certificateHandler = null;
			}

			(certificateHandler as global::System.IDisposable)?.Dispose(); //close custom certificate handler
			(underlying as global::System.IDisposable)?.Dispose();
		}

		/// <summary>
		/// Gets or sets the name of the remote host.
		/// </summary>
        /// <value>The host name.</value>
		public string qzxrj { get { return serverName; } set { serverName = value; } }

		/// <summary>
		/// Implements IDisposable.
		/// </summary>
		public void Dispose() { Close(); }

		/// <summary>
		/// Not supported; always throws <see cref="NotSupportedException" />.
		/// </summary>
		/// <returns>Never returns.</returns>
		public ValueTask DisposeAsync() { throw CreateNotSupportedException(); }

		#endregion

		#region secondary

		/// <summary>
		/// Gets or sets <see cref="tbikc" /> object that refers to the underlying socket/stream
		/// allowing access to plain content.
		/// </summary>
        /// <value><see cref="tbikc" /> object.</value>
        internal tbikc pzcta { get { return plainStream; } set { plainStream = value; } }

		/// <summary>
		/// Sets custom certificate handler.
		/// </summary>
		/// <param name="handler">The custom certificate handler.</param>
		public void knqvn(eqafg handler) { if (handler is null) { throw new ArgumentNullException("handler"); } certificateHandler = handler; }
	
		/// <summary>
		/// Sets certificate validation delegate that is responsible for validating the certificate supplied by remote server.
		/// </summary>
		/// <param name="validator">
		/// The delegate to be invoked to make a trust decision.
		/// </param>
		public void kcrod(szxxp validator) { certificateValidator = validator; }

		/// <summary>
		/// Asynchronously starts secure transmission.
		/// </summary>
		/// <returns>A <see cref="Task" /> object representing the asynchronous operation.</returns>
		/// <exception cref="NotSupportedException">No suitable certificate validator is set.</exception>
		public Task anurq() { var m = certificateValidator; if (m == null || certificateValidator.ppjzw) { throw CreateNotSupportedException(); } return NegotiateAsync(); }

		/// <summary>
		/// Asynchronously starts secure transmission and returns the negotiated parameters.
		/// </summary>
		/// <returns>
		/// A Task object representing the asynchronous operation.
		/// </returns>
		public async Task<nhffi<srecq>> rbusu()
		{
			await anurq().ConfigureAwait(false);
			// This relies on bddou having set tlsState during the awaited negotiation.
			return (nhffi<srecq>)tlsState.juakh.roybo();
		}
	
		/// <summary>
		/// Not supported by this class.
		/// </summary>
		/// <seealso cref="bddou" />
		public System.Threading.Tasks.Task xfrvs() { throw new InvalidOperationException(AsyncNotSupportedMessage); }

        /// <exclude />
		public Task<int> eizmr(ArraySegment<byte> buffer) { throw CreateNotSupportedException(); }

		/// <exclude />
		public Task<int> ltgxy(ArraySegment<byte> buffer) { throw CreateNotSupportedException(); }

        /// <exclude />
		public Task xcifa() { throw CreateNotSupportedException(); }

		/// <summary>
		/// Creates the exception for async operations that are not supported with connection oriented protocol like TLS/SSL.
		/// </summary>
		private Exception CreateNotSupportedException() { return new NotSupportedException("The receive\\send from\\to async methods are not supported with connection oriented protocol like TLS/SSL."); }

		/// <summary>
		/// Asynchronously starts secure transmission over the underlying connection.
		/// </summary>
		/// <returns>
		/// A <see cref="Task" /> object representing the asynchronous operation.
		/// </returns>
		/// <seealso cref="anurq" />
		private Task NegotiateAsync() { return rlpyr.helzf(() => { bddou(); return rlpyr.ehaej; }); }

        #endregion

        #region Factory

        /// <summary>
        /// Gets a <see cref="tbikc" /> from underlying socket.
        /// </summary>
        /// <param name="underlyingSocket">Underlying socket.</param>
        /// <returns>Plain stream decorator.</returns>
        /// <exception cref="ArgumentNullException">The underlyingSocket is a <see langword="null" /> reference.</exception>
        internal static tbikc rcmgq(lhgvg underlyingSocket) { if (underlyingSocket == null) { throw new ArgumentNullException("socket"); } return new tbikc(underlyingSocket); }

		#endregion

		#region TlsSocket

		/// <exclude />
		yjiqd fdyth.taozb(huukw query)
		{
			if (query == null) { throw new ArgumentNullException(nameof(query)); }

			var the = query.hwunh;

            switch (the)
            {
                default:
                    return yjiqd.fxryx(query);

                case zwldc.thbid:
                {
                    var n = tlsState;

                    // Before a session starts, a channel-binding query gets the generic fallback
                    // answer.
                    if (n is null)
                    {
                        return yjiqd.fxryx(query);
                    }

                    var q = n.knnbt;

                    return yjiqd.xwxga(query, q);
                }

                case zwldc.asadh:
                {
                    // The loop body runs at most once. It pattern-matches a non-null ztgnh that
                    // has a non-null ahoxv. When either is null the query falls through to the
                    // fallback.
                    for (var w = ztgnh; w is { ahoxv: { } r }; w = null)
                    {
                        return r.pqfrm(huukw.ytmhw);
                    }

                    return yjiqd.fxryx(query);
                }
            }
		}
		
		/// <exclude />
		bool fdyth.peusv(huukw query)
		{
			if (query == null) { throw new ArgumentNullException(nameof(query)); }
			// Query kinds count as supported only while a session exists. Before that, every kind
			// reports false.
			if (tlsState != null) { return supportedKinds.Contains(query.hwunh); }
			return false;
		}
	
		/// <exclude /><include file='doc/common/TlsSocket.cst.xml' path='docs/class[@name="TlsSocket"]/member[@name="fdyth.taozb/select"]' />
		public yjiqd womao(zwldc kind) { return ((fdyth)this).taozb(huukw.ldznn(kind)); }
	
		/// <exclude /><include file='doc/common/TlsSocket.cst.xml' path='docs/class[@name="TlsSocket"]/member[@name="fdyth.peusv/includes"]' />
		public bool xbjqb(zwldc kind) { return ((fdyth)this).peusv(huukw.ldznn(kind)); }
	
		[xueel]
		private static ArrayView<zwldc> supportedKinds = bijxv.jlcli<zwldc>(new zwldc[] { zwldc.thbid, zwldc.asadh });
		
		#endregion

		private static kmuyi.SocketFactory factory = new kmuyi.SocketFactory();
		private class SocketFactory : emphy
		{
			/// <summary>
			/// Sockets from the factory wrap a new default underlying connection.
			/// </summary>
			public lhgvg cqlxw() { return new kmuyi(); }
		}
    }
}
