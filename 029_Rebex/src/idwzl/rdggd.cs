namespace idwzl
{
	using System;
	using System.Net;
	using System.Net.Sockets;
	using Rebex;
	using Rebex.Net;
	using Rebex.Security.Certificates;
	using Rebex.Net.Tls13;
	using Rebex.Security.Authentication;

	/// <summary>
	/// Contains wrappers for Socket TLS 1.3 methods.
	/// </summary>
	class rdggd : ijytx, yuhhk, drnjg, mpfzv, rcyyr, yvszf, mxpya, IDisposable, dfofa
	{
		/// <summary>
		/// Timeout period used for connecting and receiving.
		/// </summary>
		public const int ypwhn = 60000;
		/// <summary>
		/// A read result of this value is reported by Poll as readable, without being treated as
		/// data or end of stream.
		/// </summary>
		private const int RenegotiationMarker = -255;
		private const string ErrorMsgNotSupportedOnThisSocketType = "This functionality is not supported by this socket type.";
		private const string ErrorMsgUnsupportedInTls13 = "Renegotiation is not supported by the TLS 1.3 protocol.";
		/// <summary>
		/// A completed result of 1 stands for "read already done, data may be ready".
		/// </summary>
		private static readonly uybxl<int> InitialPollResult = dwxsl.mmwhx(1);

		private static supgy<ChannelBindingType> supportedChannelBindingTypes = lpujd.ijtpe(new[] { ChannelBindingType.TlsServerEndPoint });

		private readonly zfdlf handshakeSettings;
		private readonly cjbnu logContext;
		private readonly mpfzv innerChannel;
		private readonly qnulh negotiationStarted;
		private readonly qnulh receiveClosed;
		private readonly TlsSocket tlsSocket;
		private readonly bool ownsTlsSocket;
		private readonly ISocket socket;
		private readonly wtsoc dataSource;
		private uybxl<int> pendingReceive;
		private TlsParameters parameters;
		private readonly shnwy timeouts;
		private kfstl<hqjpd> secureLayer;
		private kfstl<hqjpd> closableLayer;
		private ivycu remoteHost;
		private readonly qnulh receiveShutdown;
		private kfstl<drrxs> connectionInfo;
		private readonly ISocketExt socketExt;
		private ILogWriter logWriter;

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="rdggd"/> class.
		/// </summary>
		public rdggd(eypne options, cjbnu logContext) 
		{
			innerChannel = options.kznqh;
			socket = options.orawt;
			handshakeSettings = options.rkodj;
			// The first two timeouts are unlimited. The third, ypwhn (60 s), is the default for
			// connecting and receiving, which the Timeout setter replaces.
			timeouts = new shnwy(TimeSpan.MaxValue, TimeSpan.MaxValue, TimeSpan.FromMilliseconds(ypwhn));
			dataSource = wtsoc.nousu(innerChannel);
			connectionInfo = kfstl<drrxs>.oacfq;
			tlsSocket = options.ljray ?? TlsSocket.ssoda();
			// The socket owns the TlsSocket only when it created it, and only then closes it.
			ownsTlsSocket = options.ljray == null;
			secureLayer = closableLayer = kfstl<hqjpd>.oacfq;
			zezhn = tlsSocket.Parameters;
			socketExt = socket as ISocketExt;
			negotiationStarted = new qnulh();
			pendingReceive = InitialPollResult;
			this.logContext = logContext;
			receiveClosed = new qnulh();
			receiveShutdown = new qnulh();
		}

		#endregion

		#region Poll

		/// <summary>
		/// Determines the status of the current instance.
		/// </summary>
		public bool Poll(int microSeconds, SocketSelectMode mode)
		{
			try
			{
				// Before the handshake, or after a remote close, the plain socket is polled; a
				// remote close always counts as readable.
				return secureLayer.znyfr ? PollSecure(microSeconds, secureLayer.mfxef()) : receiveClosed.rafix || socket.Poll(microSeconds, mode);
			}
			catch (Tls13Exception exception)
			{
				throw TlsException.kghqw(exception);
			}
			catch (ObjectDisposedException)
			{
				throw new prcvx();
			}
		}

		/// <summary>
		/// Polling a secure session has to start a real read, because unread bytes may sit in TLS
		/// records that the plain socket no longer reports. The started read is kept in
		/// pendingReceive so the next Receive picks up its result instead of losing it.
		/// </summary>
		private bool PollSecure (int microSeconds, wvbgl layer)
		{
			var start = Environment.TickCount;
			var current = start;
			while (true)
			{
				// A null pendingReceive means no read is outstanding. It starts as an already
				// completed result of 1 (InitialPollResult), so the first poll after the handshake
				// takes the completed branch before it ever starts a read.
				if (pendingReceive == null)
				{
					// With a zero timeout, no read is started unless bytes are already buffered or
					// the socket reports readable data. This keeps a non-blocking poll from
					// leaving a read outstanding.
					if (microSeconds == 0 && GetAvailableBytes() == 0 && !socket.Poll(0, SocketSelectMode.SelectRead))
						return false; // no data available right away

					pendingReceive = layer.nhfhr (nxaca.eezjy, cwljs.xfuuk.lktgz);
				}
				if (!pendingReceive.IsCompleted)
				{
					// Environment.TickCount is in milliseconds and wraps around, but the
					// difference of two values stays correct across the wrap. It is multiplied by
					// 1000 in long arithmetic so that large waits do not overflow int when
					// compared with microseconds.
					int elapsed = current - start;
					long elapsedMicroSeconds = elapsed * 1000L;
					// Zero means "do not wait", a positive value is a limit in microseconds, and a
					// negative value waits with the socket's own receive timeout (see the else
					// branch of waitTime).
					if (microSeconds == 0 || (microSeconds > 0 && elapsedMicroSeconds > microSeconds))
						return false; // still not completed
					// The remaining time converts microseconds to milliseconds. For example,
					// microSeconds = 500000 with 200 ms elapsed gives (500000 - 200000) * 0.001 =
					// 300 ms.
					var waitTime = microSeconds > 0 ? TimeSpan.FromMilliseconds((microSeconds - elapsedMicroSeconds) * 0.001) : TimeSpan.FromMilliseconds (cwljs.xfuuk.ivydk);
					var completed = cibgh.fjoca(pendingReceive, waitTime);
					// The operation is checked again after a failed wait because it may finish
					// just as the wait times out.
					if (!completed && !pendingReceive.IsCompleted)
						return false;
				}
				else cibgh.dfuev(pendingReceive);
				var result = pendingReceive.mqviu;
				pendingReceive = null;
				// The renegotiation marker, or any decrypted data that is now buffered, counts as
				// readable. A completed read that yields no new bytes makes the loop run again.
				if (result == RenegotiationMarker || GetAvailableBytes() > 0)
					return true;

				// A zero-byte result is end of stream. The session is marked closed, so later
				// Receive calls return without touching the socket, and the secure layer is
				// dropped.
				if (result == 0)
				{
					receiveClosed.gdbqo();
					ClearSecureLayer();

					return true; // conn. closed?
				}

				// Only reached when a read finished with a nonzero result that left nothing to
				// read, such as a record that carried no application data. The clock is refreshed
				// so the next round waits only for the time that is left.
				current = Environment.TickCount;
			}
		}

		#endregion

		#region Send

		/// <summary>
		/// Sends data to remote host.
		/// </summary>
		public int rtkio(byte[] buffer)
		{
			return Send(buffer, 0, buffer.Length, SocketFlags.None);
		}

		/// <summary>
		/// Sends data to remote host.
		/// </summary>
		public int lnzin(byte[] buffer, SocketFlags socketFlags)
		{
			return Send(buffer, 0, buffer.Length, socketFlags);
		}

		/// <summary>
		/// Sends data to remote host.
		/// </summary>
		public int hsrgk(byte[] buffer, int size, SocketFlags socketFlags)
		{
			return Send(buffer, 0, size, socketFlags);
		}

		/// <summary>
		/// Sends data to remote host.
		/// </summary>
		/// <param name="buffer">A buffer containing the data to be transmitted.</param>
		/// <param name="offset">The zero-based position in the buffer parameter at which to begin sending data.</param>
		/// <param name="size">The number of bytes to send. </param>
		/// <returns>The number of bytes sent to the Socket.</returns>
		public int Send(byte[] buffer, int offset, int size)
		{
			return Send(buffer, offset, size, SocketFlags.None);
		}

		/// <summary>
		/// Sends data to remote host.
		/// </summary>
		public int fhoqi(ArraySegment<byte> buffer)
		{
			return Send(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}

		/// <summary>
		/// Sends data to remote host.
		/// </summary>
		/// <param name="buffer">A buffer containing the data to be transmitted.</param>
		/// <param name="offset">The zero-based position in the buffer parameter at which to begin sending data.</param>
		/// <param name="size">The number of bytes to send. </param>
		/// <param name="socketFlags">Not supported in this class.</param>
		/// <returns>The number of bytes sent to the Socket.</returns>
		public int Send(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			try
			{
				var op = SendCore (buffer, offset, size);
				cibgh.dfuev(op);
				return op.mqviu;
			}
			catch (Tls13Exception exception)
			{
				throw TlsException.kghqw(exception);
			}
			catch (ObjectDisposedException)
			{
				throw new prcvx();
			}
		}

		#endregion

		#region Receive

		/// <summary>
		/// Receives data on a connection-oriented Socket. Received data is returned in <paramref name="buffer"/> parameter.
		/// </summary>
		public int xmvzc(byte[] buffer)
		{
			return Receive(buffer, 0, buffer.Length, SocketFlags.None);
		}

		/// <summary>
		/// Receives data on a connection-oriented Socket. Received data is returned in <paramref name="buffer"/> parameter.
		/// </summary>
		public int bxvtj(byte[] buffer, SocketFlags socketFlags)
		{
			return Receive(buffer, 0, buffer.Length, socketFlags);
		}

		/// <summary>
		/// Receives data on a connection-oriented Socket. Received data is returned in <paramref name="buffer"/> parameter.
		/// </summary>
		public int exxnl(byte[] buffer, int size, SocketFlags socketFlags)
		{
			return Receive(buffer, 0, size, socketFlags);
		}

		/// <summary>
		/// Receives data on a connection-oriented Socket. Received data is returned in <paramref name="buffer"/> parameter.
		/// </summary>
		/// <param name="buffer">An area to store received data.</param>
		/// <param name="offset">The zero-based position in the <paramref name="buffer"/> parameter at which to store the data.</param>
		/// <param name="size">The number of bytes to receive.</param>
		/// <returns>The number of bytes received.</returns>
		public int Receive(byte[] buffer, int offset, int size)
		{
			return Receive(buffer, offset, size, SocketFlags.None);
		}

		/// <summary>
		/// Receives data on a connection-oriented Socket. Received data is returned in <paramref name="buffer"/> parameter.
		/// </summary>
		public int oclfx(ArraySegment<byte> buffer)
		{
			return Receive(buffer.Array, buffer.Offset, buffer.Count, SocketFlags.None);
		}

		/// <summary>
		/// Receives data on a connection-oriented Socket. Received data is returned in <paramref name="buffer"/> parameter.
		/// </summary>
		/// <param name="buffer">An area to store received data.</param>
		/// <param name="offset">The zero-based position in the <paramref name="buffer"/> parameter at which to store the data.</param>
		/// <param name="size">The number of bytes to receive.</param>
		/// <param name="socketFlags">Not supported in this class.</param>
		/// <returns>The number of bytes received.</returns>
		public int Receive(byte[] buffer, int offset, int size, SocketFlags socketFlags)
		{
			try
			{
				var op = ReceiveCore(buffer, offset, size);
				cibgh.dfuev(op);
				return op.mqviu;
			}
			catch (Tls13Exception exception)
			{
				throw TlsException.kghqw(exception);
			}
			catch (ObjectDisposedException)
			{
				throw new prcvx();
			}
		}

		#endregion

		/// <summary>
		/// Starts a new secure session and waits until it is negotiated.
		/// </summary>
		public void dgikm()
		{
			cibgh.dfuev(NegotiateCoreAsync());
		}

		/// <summary>
		/// Starts a new secure session and returns the negotiated protocol version.
		/// </summary>
		public pkmnu<TlsVersion> yabqn()
		{
			var op = NegotiateCoreAsync();
			cibgh.dfuev(op);
			return op.mqviu;
		}

		/// <summary>
		/// Called to invoke a new handshake to renew session keys (for secured socket only).
		/// </summary>
		/// <exception cref="InvalidOperationException">Always.</exception>
		public void xseok()
		{
			throw new InvalidOperationException (ErrorMsgUnsupportedInTls13);
		}

		/// <summary>
		/// Ends the secure session.
		/// </summary>
		public void ciuvk()
		{
			try
			{
				if (!negotiationStarted.yzrte())
					throw new InvalidOperationException ("Socket has not been secured yet.");

				// The layer is captured before clearing, so it is disposed even though the secure
				// flag is already off when this runs.
				var layer = secureLayer;
				ClearSecureLayer();
				if (layer.znyfr)
				{
					((IDisposable)layer.mfxef()).Dispose();
				}
			}
			catch (Tls13Exception exception)
			{
				throw TlsException.kghqw(exception);
			}
		}

		/// <summary>
		/// Connects to the specified remote endpoint.
		/// </summary>
		public void Connect(EndPoint remoteEP)
		{
			SetRemoteHost(remoteEP);
			socket.Connect(remoteEP);
		}

		/// <summary>
		/// Connects to the specified remote host.
		/// </summary>
		public void Connect(string serverName, int serverPort)
		{
			remoteHost = new ivycu(serverName);
			socket.Connect(serverName, serverPort);
		}

		/// <summary>
		/// Disables sends and receives on a Socket.
		/// </summary>
		public void Shutdown(SocketShutdown how)
		{
			ShutdownCoreAsync(how).jzikp();
		}

		/// <summary>
		/// Closes a Socket connection and releases all associated resources.
		/// </summary>
		public void Close()
		{
			// The secure layer is cleared before disposing, so no send or receive can reach a
			// layer that is being torn down. If a handshake ever ran, disposing it takes the place
			// of closing the raw socket. A TlsSocket passed in through the options belongs to its
			// creator and is not closed here.
			try
			{
				ClearSecureLayer();
				if (closableLayer.znyfr)
				{
					((IDisposable)closableLayer.mfxef()).Dispose();
				}
				else
				{
					socket.Close();
				}

				if (ownsTlsSocket)
				{
					tlsSocket.Close();
				}
			}
			catch (Tls13Exception exception)
			{
				throw TlsException.kghqw(exception);
			}
		}

		/// <summary>
		/// Gets or sets server name to be used.
		/// </summary>
		public string pvrtu
		{
			get
			{
				// An unset host, for example after connecting to a non-IP endpoint, is reported as
				// an empty string and not as null.
				if (!remoteHost.sglms)
				{
					return String.Empty;
				}

				return remoteHost.khkav;
			}

			set
			{
				if (String.IsNullOrEmpty(value))
				{
					remoteHost = default(ivycu);
					return;
				}

				remoteHost = new ivycu(value);
			}
		}

		/// <summary>
		/// Releases resources used by the socket.
		/// </summary>
		public void Dispose()
		{
			Close();
		}

		/// <summary>
		/// This method is not supported.
		/// </summary>
		public EndPoint voimv (ISocket p)
		{
			throw new NotSupportedException ("This method is no longer supported.");
		}

		/// <summary>
		/// This method is not supported.
		/// </summary>
		public ISocket wubzl()
		{
			throw new NotSupportedException ("This method is no longer supported.");
		}

		#region Properties

		/// <summary>
		/// Gets the underlaying .NET Socket instance.
		/// </summary>
		public Socket qsyyh
		{
			get
			{
				return piloi.senbg(socket).eciwf.xejml(null);
			}
		}

		/// <summary>
		/// Specifies how long this socket will wait until some data arrives. This property is passed to the underlaying TCP socket.
		/// </summary>
		public int Timeout
		{
			get
			{
				return timeouts.xdrqi;
			}
			set
			{
				timeouts.fxrwt(value);
				socket.Timeout = timeouts.ivydk;
			}
		}

		/// <summary>
		/// Gets the remote endpoint to which this socket is connected.
		/// </summary>
		public EndPoint RemoteEndPoint
		{
			get
			{
				return socket.RemoteEndPoint;
			}
		}

		/// <summary>
		/// Gets the local endpoint to which this socket is connected.
		/// </summary>
		public EndPoint LocalEndPoint
		{
			get
			{
				return socket.LocalEndPoint;
			}
		}

		/// <summary>
		/// Gets basic information about this socket.
		/// </summary>
		public Rebex.Net.SocketInformation Information
		{
			get
			{
				return new Rebex.Net.SocketInformation(socket);
			}
		}

		/// <summary>
		/// Returns true if this socket is connected.
		/// </summary>
		public bool Connected
		{
			get
			{
				return socket.Connected;
			}
		}

		/// <summary>
		/// Returns the information about the current security session.
		/// </summary>
		public Rebex.Net.TlsSession pfhnj
		{
			get
			{
				try
				{
					var secured = wqplh.ohthc(connectionInfo, info => info.mgyic);
					var sessionState = wqplh.kmqnm(secured, info => info.ozdye);

					return wqplh.kmqnm(sessionState, state => new Rebex.Net.TlsSession(state)).xejml(null);
				}
				catch(Tls13Exception exception)
				{
					throw TlsException.kghqw(exception);
				}
			}
		}

		/// <summary>
		/// Returns information about the cipher suite the security session is using.
		/// </summary>
		public TlsCipher gpqyu
		{
			get
			{
				TlsCipher cipher;
				try
				{
					// Before any negotiation the cipher is reported as zaiyz and not as null.
					if (!connectionInfo.cwbhq)
					{
						var secured = wqplh.ohthc(connectionInfo, info => info.mgyic);
						cipher = wqplh.vfmta(wqplh.kmqnm(secured, info => info.cvcop)).xejml(null);
					}
					else
					{
						cipher = TlsCipher.zaiyz;
					}
				}
				catch (Tls13Exception exception)
				{
					throw TlsException.kghqw(exception);
				}

				return cipher;
			}
		}

		/// <summary>
		/// Returns the random value of the last TLS handshake for current socket, or <c>null</c> on the server side.
		/// </summary>
		public byte[] wqqyf()
		{
			try
			{
				// The server side has no client random to report, and null is also returned before
				// negotiation.
				if (zezhn.Entity == TlsConnectionEnd.Server)
				{
					return null;
				}

				if (connectionInfo.cwbhq)
				{
					return null;
				}

				var secured = wqplh.ohthc(connectionInfo, info => info.mgyic);
				return wqplh.kmqnm(secured, info => info.qifwx.xysmw()).xejml(null);
			}
			catch (Tls13Exception exception)
			{
				throw TlsException.kghqw(exception);
			}
		}

		/// <summary>
		/// Returns a DNS hostname, if supplied by the client using SNI extension.
		/// </summary>
		public string ovnzg
		{
			get
			{
				string serverName;
				try
				{
					var secured = wqplh.ohthc(connectionInfo, info => info.mgyic);
					var names = wqplh.kmqnm(secured, info => !String.IsNullOrEmpty(info.hbfhu) ? info.hbfhu : null);
					serverName = names.eyjdx(() => null);
				}
				catch (Tls13Exception exception)
				{
					throw TlsException.kghqw(exception);
				}

				return serverName;
			}
		}

		public CertificateChain ahztx
		{
			get
			{
				CertificateChain chain;
				try
				{
					var secured = wqplh.ohthc(connectionInfo, info => info.mgyic);
					chain = wqplh.vfmta(wqplh.kmqnm(secured, info => wqplh.vfmta(wqplh.kmqnm(info.rnxci, certificates => certificates.hqvnp)))).xejml(null);
				}
				catch (Tls13Exception exception)
				{
					throw TlsException.kghqw(exception);
				}

				return chain;
			}
		}

		public CertificateChain ynorb
		{
			get
			{
				CertificateChain chain;
				try
				{
					var secured = wqplh.ohthc(connectionInfo, info => info.mgyic);
					chain = wqplh.vfmta(wqplh.kmqnm(secured, info => wqplh.vfmta(wqplh.kmqnm(info.rnxci, certificates => certificates.tiacd)))).xejml(null);
				}
				catch (Tls13Exception exception)
				{
					throw TlsException.kghqw(exception);
				}

				return chain;
			}
		}

		/// <summary>
		/// Specifies whether the connection is secured or not.
		/// </summary>
		public Boolean ygnvz
		{
			get
			{
				return secureLayer.znyfr;
			}
		}

		/// <summary>
		/// Specifies whether the party behind this socket is a client or a server.
		/// </summary>
		public TlsConnectionEnd wgadp
		{
			get
			{
				return zezhn.Entity;
			}
		}

		/// <summary>
		/// Specifies what compression method should be used if socket is to be a secured connection.
		/// </summary>
		public TlsCompressionMethod afigo
		{
			get
			{
				return TlsCompressionMethod.None;
			}
		}

		/// <summary>
		/// Specifies which communication parameters (protocol, cipher suite etc.) should be used, if the connection is to be secured.
		/// </summary>
		public TlsParameters zezhn
		{
			get
			{
				return parameters;
			}
			// Parameters that are marked as in use cannot be replaced. Incoming parameters that
			// are in use are cloned, so this socket never shares a live instance; null is replaced
			// with a new default set.
			set
			{
				if (parameters != null && parameters.qhvgc)
				{
					throw new InvalidOperationException("Cannot change parameters that are being used for a socket at the moment.");
				}

				if (value == null)
				{
					value = new TlsParameters();
				}

				parameters = value.qhvgc ? (TlsParameters)value.Clone() : value;
			}
		}

		/// <summary>
		/// Instance of the Logger class assigned to this socket. If no Logger instance is assigned, 'null' is returned.
		/// </summary>
		public ILogWriter tylgc
		{
			get
			{
				return logWriter;
			}
			set
			{
				this.logWriter = value;
			}
		}

		/// <summary>
		/// This property is not supported.
		/// </summary>
		public ISocketFactory Factory
		{
			get
			{
				throw new NotSupportedException ();
			}
		}

		/// <summary>
		/// Gets the amount of data that has been received from the network and is available to be read.
		/// </summary>
		public int Available
		{
			get
			{
				try
				{
					return GetAvailableBytes();
				}
				catch (Tls13Exception exception)
				{
					throw TlsException.kghqw(exception);
				}
			}
		}

		/// <summary>
		/// <c>null</c>.
		/// </summary>
		public string lrgny
		{
			get
			{
				return null;
			}
		}

		#endregion

		/// <summary>
		/// Determines the status of the current instance.
		/// </summary>
		public bool tbday (int microSeconds)
		{
			return Poll (microSeconds, SocketSelectMode.SelectRead);
		}

		private void SetRemoteHost(EndPoint remoteEP)
		{
			var ipEndPoint = remoteEP as IPEndPoint;
			// Only IP endpoints supply a host name for the handshake; other endpoint types clear
			// it.
			if (ipEndPoint == null || ipEndPoint.Address == null)
			{
				remoteHost = default(ivycu);
			}
			else
			{
				remoteHost = new ivycu(ipEndPoint.Address.ToString());
			}
		}

		/// <summary>
		/// Replaces connectionInfo with a new record on every negotiation, so session queries
		/// report only the latest handshake. It throws before any network traffic when no named
		/// group or signature algorithm is left to offer.
		/// </summary>
		private zszws CreateHandshakeSpec()
		{
			var info = new hyvrw();
			info.kfjjs = tlsSocket.gmaok;
			connectionInfo = info;

			var protocolOptions = parameters.fedfv();
			var groupOptions = parameters.zzbrl();
			if (groupOptions.drplg.ffiau)
			{
				throw new TlsException((zqxpk)2, (zkaak)40, "Unable to use TLS 1.3. No usable named groups are available.", null);
			}

			var signatureAlgorithms = parameters.dxznf().pzlwv;
			if (signatureAlgorithms.ffiau)
			{
				throw new TlsException((zqxpk)2, (zkaak)40, "All usable signature algorithms have been disabled.", null);
			}

			var hashProviders = ksdcq.wyofw(parameters);

			gplik<lvmhq> sessions;
			if (parameters.Session != null && parameters.Session.ljjso)
			{
				sessions = (gplik<lvmhq>)parameters.Session.omyqp.mfxef();
			}
			else
			{
				sessions = gyoea.qckhz<lvmhq>();
			}

			var cipherCallbacks = new nsusn(tlsSocket, parameters);
			var certificateCallbacks = new kfjri(parameters);

			var spec = new zszws(protocolOptions.xxnnr, protocolOptions.bpiqx, groupOptions.bwyqu, groupOptions.nskiw, signatureAlgorithms);
			spec.sermu = hashProviders;
			// An explicit CommonName takes precedence over the host name taken from Connect for
			// the server name sent in the handshake.
			spec.dnwur = !String.IsNullOrEmpty(parameters.CommonName) ? new ivycu(parameters.CommonName) : remoteHost;
			spec.opbtk = (kfstl<TlsParameters>)parameters;
			spec.zmvyr = true;
			spec.bwahr = sessions;
			spec.cqpmi = parameters.aunnl();
			spec.ungia = parameters.SendOcspStatusRequest;

			spec.djegh.ljfrf = cipherCallbacks;
			spec.djegh.sqrbv = cipherCallbacks;
			spec.djegh.cbwdw = certificateCallbacks;
			spec.djegh.ocbbi = connectionInfo;

			return spec;
		}

		/// <summary>
		/// Only the secure layer is cleared. closableLayer keeps the handshake so that Close can
		/// still dispose it afterwards.
		/// </summary>
		private void ClearSecureLayer()
		{
			secureLayer = kfstl<hqjpd>.oacfq;
			if (dataSource != null)
			{
				dataSource.odmyv = null;
			}
		}

		private ISocketExt GetSocketExt()
		{
			if (socketExt == null)
			{
				throw new NotSupportedException(ErrorMsgNotSupportedOnThisSocketType);
			}

			return socketExt;
		}

		private int GetAvailableBytes()
		{
			var op = dataSource.qdilu();
			cibgh.dfuev(op);
			return op.mqviu;
		}

		/// <summary>
		/// Returns socket state.
		/// </summary>
		public SocketState GetConnectionState()
		{
			try
			{
				// Bytes that are still buffered count as connected, so data received before the
				// peer closed can still be read.
				return (valxe.utmvd(socket) != SocketState.Connected && !HasAvailableBytes()) ? SocketState.NotConnected : SocketState.Connected;
			}
			catch (Tls13Exception exception)
			{
				throw TlsException.kghqw(exception);
			}
		}

		private bool HasAvailableBytes()
		{
			return GetAvailableBytes() > 0;
		}

		/// <summary>
		/// Delegate method passed to the underlaying TCP socket.
		/// </summary>
		public IAsyncResult BeginConnect(EndPoint remoteEP, AsyncCallback callback, Object state)
		{
			SetRemoteHost(remoteEP);
			var sockExt = GetSocketExt();
			return sockExt.BeginConnect(remoteEP, callback, state);
		}

		/// <summary>
		/// Delegate method passed to the underlaying TCP socket.
		/// </summary>
		public IAsyncResult BeginConnect(String serverName, Int32 serverPort, AsyncCallback callback, Object state)
		{
			remoteHost = new ivycu(serverName);
			var sockExt = GetSocketExt();
			return sockExt.BeginConnect(serverName, serverPort, callback, state);
		}

		/// <summary>
		/// Delegate method passed to the underlaying TCP socket.
		/// </summary>
		public void EndConnect(IAsyncResult asyncResult)
		{
			// Called to throw for socket types that do not support the extended interface.
			GetSocketExt();
			socketExt.EndConnect(asyncResult);
		}

		/// <summary>
		/// This method is not supported.
		/// </summary>
		public IAsyncResult tgrlm (ISocket p, AsyncCallback cb, Object o)
		{
			throw new NotSupportedException ("This method is no longer supported.");
		}

		/// <summary>
		/// This method is not supported.
		/// </summary>
		public EndPoint egqai (IAsyncResult p)
		{
			throw new NotSupportedException ("This method is no longer supported.");
		}

		/// <summary>
		/// This method is not supported.
		/// </summary>
		public IAsyncResult wzhrv (AsyncCallback cb, Object o)
		{
			throw new NotSupportedException ("This method is no longer supported.");
		}

		/// <summary>
		/// This method is not supported.
		/// </summary>
		public ISocket iepbp (IAsyncResult p)
		{
			throw new NotSupportedException ("This method is no longer supported.");
		}

		/// <summary>
		/// Delegate method passed to the underlaying TCP socket.
		/// </summary>
		public IAsyncResult BeginSend(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, Object state)
		{
			var segment = lpujd.tgfmc (buffer, offset, size);
			try
			{
				uasit op = secureLayer.znyfr ? ((rcyyr)secureLayer.mfxef()).cfgwv((ArraySegment<byte>)segment) : fovsm.dhgpp(((rcyyr)innerChannel).cfgwv((ArraySegment<byte>)segment), TimeSpan.FromMilliseconds(Timeout));

				return hthzk.ayuue(callback, state, op);
			}
			catch (Tls13Exception exception)
			{
				throw TlsException.kghqw(exception);
			}
		}

		/// <summary>
		/// Delegate method passed to the underlaying TCP socket.
		/// </summary>
		public int EndSend(IAsyncResult asyncResult)
		{
			try
			{
				return hthzk.wegce<int>(asyncResult);
			}
			catch (Tls13Exception exception)
			{
				throw TlsException.kghqw(exception);
			}
		}

		/// <summary>
		/// Delegate method passed to the underlaying TCP socket.
		/// </summary>
		public IAsyncResult BeginReceive(byte[] buffer, int offset, int size, SocketFlags socketFlags, AsyncCallback callback, Object state)
		{
			var segment = lpujd.tgfmc (buffer, offset, size);
			try
			{
				uasit op = secureLayer.znyfr ? ((yvszf)secureLayer.mfxef()).sphyy((ArraySegment<byte>)segment) : fovsm.dhgpp(((yvszf)innerChannel).sphyy((ArraySegment<byte>)segment), TimeSpan.FromMilliseconds(Timeout));

				return hthzk.ayuue(callback, state, op);
			}
			catch (Tls13Exception exception)
			{
				throw TlsException.kghqw(exception);
			}
		}

		/// <summary>
		/// Delegate method passed to the underlaying TCP socket.
		/// </summary>
		public int EndReceive(IAsyncResult asyncResult)
		{
			try
			{
				return hthzk.wegce<int>(asyncResult);
			}
			catch (Tls13Exception exception)
			{
				throw TlsException.kghqw(exception);
			}
		}

		/// <summary>
		/// Begins an asynchronous operation to start a new secure session.
		/// </summary>
		/// <param name="callback">An <see cref="AsyncCallback"/> delegate that references the method to invoke when the operation is complete.</param>
		/// <param name="state">A user-defined object that is passed to the <paramref name="callback"/> delegate when the operation completes.</param>
		/// <returns>An IAsyncResult object that references the asynchronous operation.</returns>
		public IAsyncResult xbtxb(AsyncCallback callback, Object state)
		{
			uasit op = qporg();

			return hthzk.ayuue(callback, state, op);
		}

		/// <summary>
		/// Ends a pending asynchronous operation to start a new secure session.
		/// </summary>
		/// <param name="asyncResult">An IAsyncResult object that references the asynchronous operation.</param>
		public void wsciv(IAsyncResult asyncResult)
		{
			hthzk.steoo(asyncResult);
		}

		/// <summary>
		/// Starts a new secure session asynchronously.
		/// </summary>
		public async uasit qporg()
		{
			await cibgh.gkcfi(NegotiateCoreAsync(), false);
		}

		/// <summary>
		/// Starts a new secure session asynchronously and returns the negotiated protocol version.
		/// </summary>
		public uybxl<pkmnu<TlsVersion>> sthyg()
		{
			return NegotiateCoreAsync();
		}

		/// <summary>
		/// Begins an asynchronous operation to send a session ticket.
		/// </summary>
		public uasit ftofa()
		{
			// Session tickets can be sent only on a negotiated connection.
			if (secureLayer.cwbhq)
			{
				throw new InvalidOperationException("Cannot send session ticket because the connection has not been secured. Call NegotiateAsync method first.");
			}

			try
			{
				hqjpd layer = secureLayer.mfxef();
				return layer.sumid();
			}
			catch (Tls13Exception exception)
			{
				throw TlsException.kghqw(exception);
			}
			catch (ObjectDisposedException)
			{
				throw new prcvx();
			}
		}

		/// <summary>
		/// Begins an asynchronous operation to receive data from a connected socket.
		/// </summary>
		/// <param name="buffer">An ArraySegment of type Byte that is the storage location for the received data.</param>
		/// <returns>The number of bytes received.</returns>
		public uybxl<int> sphyy(ArraySegment<byte> buffer)
		{
			return ReceiveCore(buffer.Array, buffer.Offset, buffer.Count);
		}

		/// <summary>
		/// Begins an asynchronous operation to send data to a connected socket.
		/// </summary>
		/// <param name="buffer">An ArraySegment of type Byte that contains the data to be sent.</param>
		/// <returns>The number of bytes sent.</returns>
		public async uybxl<int> cfgwv(ArraySegment<byte> buffer)
		{
			try
			{
				return await cibgh.gkcfi(SendCore(buffer.Array, buffer.Offset, buffer.Count), false);
			}
			catch (Tls13Exception exception)
			{
				throw TlsException.kghqw(exception);
			}
			catch (ObjectDisposedException)
			{
				throw new prcvx();
			}
		}

		/// <summary>
		/// Disables sends on a Socket asynchronously.
		/// </summary>
		public async uasit ewzeg()
		{
			try
			{
				await cibgh.qxheh(ShutdownCoreAsync(SocketShutdown.Send), false);
			}
			catch (Tls13Exception exception)
			{
				throw TlsException.kghqw(exception);
			}
		}

		/// <summary>
		/// Negotiation may start only once; the flag is set before any work, so a failed handshake
		/// cannot be retried on the same instance. The parameters are swapped for the result of
		/// trohk before the spec is built, so the spec uses that copy.
		/// </summary>
		private async uybxl<pkmnu<TlsVersion>> NegotiateCoreAsync()
		{
			if (!negotiationStarted.gdbqo())
				throw new InvalidOperationException ("Socket is already secured.");

			parameters = parameters.trohk();
			parameters.roylp();
			var spec = CreateHandshakeSpec();

			var direction = (bhxnk)(zezhn.Entity != TlsConnectionEnd.Client ? 2 : 1);
			var protocol = new ofenp(direction, timeouts, ksdcq.wyofw(parameters), spec.djegh);
			var handshake = new yncur(innerChannel, handshakeSettings, logContext, protocol);

			// The data source, the secure layer and the closable layer are all pointed at the
			// handshake before it runs. Reads, closes and session queries made during negotiation
			// then reach the new layer.
			dataSource.odmyv = handshake;
			secureLayer = closableLayer = handshake;
			connectionInfo.mfxef().paouk = handshake.rvzkt;

			var version = await cibgh.gkcfi(handshake.ndbze(spec), false);

			// The cipher is logged only when the version result reports a negotiated value.
			if (version.rjdxr)
			{
				nfitb.qdsgh(logContext, LogLevel.Info, "TLS", "Connection secured using cipher: {0}.", gpqyu);
			}

			return version;
		}

		private uybxl<int> ReceiveCore(byte[] buffer, int offset, int size)
		{
			var segment = lpujd.tgfmc (buffer, offset, size);

			// Receive is refused only after a local shutdown of receiving; a remote close is
			// reported as zero bytes instead.
			if (receiveShutdown.rafix)
			{
				throw new TlsException("Could not receive data. (Receive) channel is invalid/disposed.");
			}

			if (!receiveClosed.rafix)
			{
				return ReceiveCoreAsync(buffer, offset, size, segment);
			}

			return dwxsl.xqiyf;
		}

		/// <summary>
		/// An outstanding poll read is awaited and discarded first. Its data is held in the layer's
		/// buffer, and the read issued next returns it.
		/// </summary>
		private async uybxl<int> ReceiveCoreAsync(byte[] buffer, int offset, int size, supgy<byte> segment)
		{
			try
			{
				if (pendingReceive != null)
				{
					if (pendingReceive.IsCompleted)
					{
						await cibgh.gkcfi(pendingReceive, false);
					}
					else
					{
						// A poll read still in flight is given the receive timeout, so a Receive
						// after a timed-out Poll cannot block forever.
						await cibgh.gkcfi(fovsm.dhgpp(pendingReceive, timeouts.lktgz), false);
					}

					pendingReceive = null;
				}

				var op = secureLayer.znyfr ? ((yvszf)secureLayer.mfxef()).sphyy((ArraySegment<byte>)segment) : cibgh.gjkht(socket.Receive(buffer, offset, size, SocketFlags.None));
				var received = await cibgh.gkcfi(op, false);

				// Zero bytes marks the receive side closed. ReceiveCore then returns a completed
				// result without reading again.
				if (received == 0)
				{
					receiveClosed.gdbqo();
				}

				return received;
			}
			catch (Tls13Exception exception)
			{
				throw TlsException.kghqw(exception);
			}
			catch (ObjectDisposedException)
			{
				throw new prcvx();
			}
		}

		private uybxl<int> SendCore(byte[] buffer, int offset, int size)
		{
			var segment = lpujd.tgfmc (buffer, offset, size);
			uybxl<int> op = secureLayer.znyfr ? ((rcyyr)secureLayer.mfxef()).cfgwv((ArraySegment<byte>)segment) : fovsm.dhgpp(((rcyyr)innerChannel).cfgwv((ArraySegment<byte>)segment), TimeSpan.FromMilliseconds(Timeout));
			return op;
		}

		/// <summary>
		/// Shutting down receiving only sets a local flag and sends nothing to the peer. Shutting
		/// down sending on a secure session goes through the secure layer's shutdown instead of the
		/// raw socket.
		/// </summary>
		private async uasit ShutdownCoreAsync(SocketShutdown how)
		{
			try
			{
				if (how == SocketShutdown.Receive)
				{
					receiveShutdown.gdbqo();
					return;
				}

				if (secureLayer.znyfr)
				{
					await cibgh.qxheh(((rcyyr)secureLayer.mfxef()).ewzeg(), false);
					return;
				}

				ogjhp.hwwwv(() => socket.Shutdown(how));
			}
			finally
			{
				// A full shutdown also blocks later receives, even when the send shutdown throws,
				// because this runs in the finally block.
				if (how == SocketShutdown.Both)
				{
					receiveShutdown.gdbqo();
				}
			}
		}

		/// <summary>
		/// Closes a Socket connection asynchronously and releases all associated resources.
		/// </summary>
		public async uasit fjvuz()
		{
			// This mirrors Close, awaiting the layer's asynchronous close instead of disposing it.
			try
			{
				ClearSecureLayer();
				if (closableLayer.znyfr)
				{
					await cibgh.qxheh(((dfofa)closableLayer.mfxef()).fjvuz(), false);
				}
				else
				{
					socket.Close();
				}

				if (ownsTlsSocket)
				{
					await cibgh.qxheh(tlsSocket.xhodp(), false);
				}
			}
			catch (Tls13Exception exception)
			{
				throw TlsException.kghqw(exception);
			}
		}

		/// <summary>
		/// Returns the channel binding for the given specification.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="bindingSpecification"/> is <c>null</c>.</exception>
		public ChannelBinding yycqt (jlwfi bindingSpecification)
		{
			if (bindingSpecification == null)
				throw new ArgumentNullException(nameof(bindingSpecification));

			var type = bindingSpecification.xgdal;
			bool isSecured = ygnvz;

			// TLS not connected yet
			if (!isSecured) return ChannelBinding.ujayf(bindingSpecification);

			switch (type) {
				case ChannelBindingType.TlsServerEndPoint:
					var chain = ahztx;

					// Without a peer leaf certificate, the server-endpoint binding cannot be
					// built.
					if (chain == null || chain.LeafCertificate == null) {
						return ChannelBinding.ujayf(bindingSpecification);
					}
					return chain.LeafCertificate.lomhp(jlwfi.jdjlu);
				default:
					return ChannelBinding.ujayf(bindingSpecification);
			}
		}

		/// <summary>
		/// Determines whether the channel binding for the given specification is available.
		/// </summary>
		/// <exception cref="ArgumentNullException"><paramref name="bindingSpecification"/> is <c>null</c>.</exception>
		public bool aloqn (jlwfi bindingSpecification)
		{
			if (bindingSpecification == null)
				throw new ArgumentNullException(nameof(bindingSpecification));

			// Only the server-endpoint binding type is supported, and only after the connection is
			// secured.
			return ygnvz && supportedChannelBindingTypes.bjswj(bindingSpecification.xgdal);
		}

		/// <inheritdoc />
		public ChannelBinding GetChannelBinding (ChannelBindingType bindingType)
		{
			return yycqt (jlwfi.fuedj (bindingType));
		}

		/// <inheritdoc />
		public bool HasChannelBinding (ChannelBindingType bindingType)
		{
			return aloqn(jlwfi.fuedj(bindingType));
		}
	}
}
