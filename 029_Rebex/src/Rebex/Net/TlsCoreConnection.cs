// Written from its callers (TlsSocket): the TLS engine that TlsSocket secures its transport with. The protocol work is
// handed on to .NET's SslStream over the socket's own transport; TlsSocket's settings, check and events stay in force.
using System;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Certificates;
using ITransportSocket = Rebex.Net.ISocket;
using ECPrivateKey = System.Security.Cryptography.ECDiffieHellman;
using Logger = Rebex.ILogWriter;
using TlsContentType = global::Rebex.Networking.Internal.TlsContentType;

namespace Rebex.Net
{
	/// <summary>
	/// One TLS connection over a transport socket, client or server as the settings say.
	/// </summary>
	internal class TlsCoreConnection
	{
		private readonly TlsSocket _owner;
		private readonly ITransportSocket _socket;
		private readonly TlsSettings _settings;
		private readonly string _remoteHostname;
		private SslStream _ssl;
		private TlsConnectionState _state;
		private TlsCipher _cipher;
		private readonly byte[] _incoming = new byte[16384];
		private int _incomingOffset;
		private int _incomingCount;
		private System.Threading.Tasks.Task<int> _pendingRead;

		public TlsCoreConnection(TlsSocket owner, ITransportSocket socket, TlsSettings settings, string remoteHostname)
		{
			_owner = owner;
			_socket = socket;
			_settings = settings;
			_remoteHostname = remoteHostname;
			_state = TlsConnectionState.Unsecured;
			APLNegotiation = new ApplicationProtocolNegotiation(settings.ApplicationProtocols);
			PeerAPLNegotiation = new ApplicationProtocolNegotiation(new string[0]);
		}

		public SocketTimeouts Timeouts { get; set; }

		public Logger Logger { get; set; }

		public TlsConnectionState State => _state;

		public bool Active => _state != TlsConnectionState.Closed && _socket.Connected;

		/// <summary>
		/// The platform's engine keeps the ciphertext it has read to itself, so none is reported here;
		/// decrypted data waiting in this connection is reported by BufferedDataLength.
		/// </summary>
		public bool IsIncomingMemoryBuffered => false;

		public int BufferedDataLength => _incomingCount;

		public TlsCipher Cipher => _cipher ?? TlsCipher.None;

		public string ServerName => _settings.ConnectionEnd == TlsConnectionEnd.Server ? _ssl?.TargetHostName : _remoteHostname;

		/// <summary>
		/// The platform's engine exposes neither the session id nor the ephemeral keys.
		/// </summary>
		public string SessionID => null;

		public ECPrivateKey EphemeralClientKey => null;

		public ECPrivateKey EphemeralServerKey => null;

		public ApplicationProtocolNegotiation APLNegotiation { get; private set; }

		public ApplicationProtocolNegotiation PeerAPLNegotiation { get; private set; }

		public byte[] SerialCipherSuite
		{
			get
			{
				ushort suite = _ssl == null ? (ushort)0 : (ushort)_ssl.NegotiatedCipherSuite;
				return new byte[] { (byte)(suite >> 8), (byte)suite };
			}
		}

		public TlsSessionInformation GetSession()
		{
			if (_ssl == null || !_ssl.IsAuthenticated)
				return null;
			return new TlsSessionInformation(_ssl.SslProtocol, Cipher);
		}

		public void Negotiate()
		{
			if (_ssl != null)
				throw new NotSupportedException(Strings.RenegotiationNotSupported);

			_state = TlsConnectionState.Negotiating;
			_owner.LogDebug(TlsDebugEventType.Negotiating, ReadWriteType.None, TlsContentType.Handshake);
			_ssl = new SslStream(new TransportStream(_socket), true);
			try
			{
				if (_settings.ConnectionEnd == TlsConnectionEnd.Server)
				{
					CertificateChain chain = _settings.Certificate;
					if (chain == null || chain.LeafCertificate == null)
						throw new InvalidOperationException(Strings.NoServerCertificate);
					X509Certificate2 certificate = chain.LeafCertificate.xplbr() ?? (X509Certificate2)chain.LeafCertificate;
					SslServerAuthenticationOptions options = new SslServerAuthenticationOptions();
					options.ServerCertificate = certificate;
					options.ApplicationProtocols = GetProtocols();
					// the parameters' ClientHello receiver (TlsStream's) is told of the client's greeting first
					TlsClientHelloReceiver receiver = _settings is TlsParameters parameters ? parameters.ClientHelloReceiver : null;
					_ssl.AuthenticateAsServerAsync((stream, hello, state, token) =>
					{
						if (receiver != null)
							receiver.OnClientHello(hello.ServerName, false);
						return new System.Threading.Tasks.ValueTask<SslServerAuthenticationOptions>(options);
					}, null).GetAwaiter().GetResult();
				}
				else
				{
					SslClientAuthenticationOptions options = new SslClientAuthenticationOptions();
					options.TargetHost = _remoteHostname ?? string.Empty;
					options.ApplicationProtocols = GetProtocols();
					options.RemoteCertificateValidationCallback = VerifyServerCertificate;
					_ssl.AuthenticateAsClient(options);
				}
			}
			catch
			{
				_state = TlsConnectionState.Closed;
				_owner.LogDebug(TlsDebugEventType.Error, ReadWriteType.None, TlsContentType.Alert);
				throw;
			}

			_cipher = new TlsCipher(_ssl.NegotiatedCipherSuite.ToString());
			string peerProtocol = _ssl.NegotiatedApplicationProtocol.ToString();
			PeerAPLNegotiation = new ApplicationProtocolNegotiation(peerProtocol.Length == 0 ? new string[0] : new string[] { peerProtocol });
			_state = TlsConnectionState.Secure;
			_owner.LogDebug(TlsDebugEventType.Secured, ReadWriteType.None, TlsContentType.Handshake);
		}

		private System.Collections.Generic.List<SslApplicationProtocol> GetProtocols()
		{
			string[] names = _settings.ApplicationProtocols;
			if (names.Length == 0)
				return null;
			System.Collections.Generic.List<SslApplicationProtocol> list = new System.Collections.Generic.List<SslApplicationProtocol>();
			foreach (string name in names)
				list.Add(new SslApplicationProtocol(name));
			return list;
		}

		/// <summary>
		/// The client's check of the server's chain: the settings' verifier decides when one is set,
		/// otherwise the platform's chain and name validation must have passed.
		/// </summary>
		private bool VerifyServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
		{
			ICertificateVerifier verifier = _settings.CertificateVerifier;
			if (verifier == null)
				return errors == SslPolicyErrors.None;
			if (certificate == null)
				return false;

			CertificateChain serverChain = new CertificateChain();
			serverChain.Add(new X509Certificate2(certificate));
			if (chain != null)
			{
				for (int i = 1; i < chain.ChainElements.Count; i++)
					serverChain.Add(chain.ChainElements[i].Certificate);
			}

			TlsCertificateAcceptance acceptance = verifier.Verify(_owner, _remoteHostname, serverChain);
			if (acceptance != TlsCertificateAcceptance.Accept && Logger != null)
				Logger.Write(LogLevel.Info, typeof(TlsSocket), _owner.TransportId, "TlsCoreConnection.VerifyServerCertificate", StringUtil.Format(Strings.CertificateRefused, new object[] { acceptance }));
			return acceptance == TlsCertificateAcceptance.Accept;
		}

		/// <summary>
		/// Reads the next decrypted data into this connection's buffer; a record without application
		/// data leaves it empty.
		/// </summary>
		public void ProcessIncoming()
		{
			if (_state == TlsConnectionState.Closed || _incomingCount > 0)
				return;

			if (_pendingRead == null)
				_pendingRead = _ssl.ReadAsync(_incoming, 0, _incoming.Length);
			TakePendingRead();
		}

		/// <summary>
		/// Whether decrypted data (or the end of the connection) can be read within the time given. The platform's
		/// engine may hold records that it has already read from the transport, so a read into this connection's
		/// buffer is begun and waited for; one that does not end in time stays pending for the next poll or read.
		/// </summary>
		public bool PollIncoming(int microSeconds)
		{
			if (_incomingCount > 0 || _state == TlsConnectionState.Closed)
				return true;

			if (_pendingRead == null)
				_pendingRead = _ssl.ReadAsync(_incoming, 0, _incoming.Length);
			if (!((IAsyncResult)_pendingRead).AsyncWaitHandle.WaitOne(microSeconds < 0 ? -1 : microSeconds / 1000))
				return false;
			TakePendingRead();
			return true;
		}

		private void TakePendingRead()
		{
			System.Threading.Tasks.Task<int> read = _pendingRead;
			_pendingRead = null;
			int n = read.GetAwaiter().GetResult();
			if (n == 0)
			{
				SetClosed();
				return;
			}
			_incomingOffset = 0;
			_incomingCount = n;
		}

		public void EncryptData(byte[] buffer, int offset, int count)
		{
			if (_ssl == null || _state == TlsConnectionState.Closed)
				throw new InvalidOperationException(Strings.NotSecured);

			_ssl.Write(buffer, offset, count);
			_ssl.Flush();
		}

		public int DecryptData(byte[] buffer, int offset, int count, bool isHandshake)
		{
			if (_incomingCount > 0)
			{
				int n = Math.Min(count, _incomingCount);
				Array.Copy(_incoming, _incomingOffset, buffer, offset, n);
				_incomingOffset += n;
				_incomingCount -= n;
				return n;
			}

			if (_ssl == null || _state == TlsConnectionState.Closed)
				return 0;

			// a read begun by a poll is ended first
			if (_pendingRead != null)
			{
				TakePendingRead();
				return _incomingCount > 0 ? DecryptData(buffer, offset, count, isHandshake) : 0;
			}

			int read = _ssl.Read(buffer, offset, count);
			if (read == 0)
				SetClosed();
			return read;
		}

		/// <summary>
		/// Sends the closure alert and leaves the transport open for plain use.
		/// </summary>
		public void Unsecure()
		{
			if (_ssl == null)
				return;

			if (_state == TlsConnectionState.Secure)
				_ssl.ShutdownAsync().GetAwaiter().GetResult();
			_ssl.Dispose();
			SetClosed();
		}

		/// <summary>
		/// Sends the closure alert when still secured, then closes the transport.
		/// </summary>
		public void Close()
		{
			try
			{
				if (_ssl != null && _state == TlsConnectionState.Secure)
					_ssl.ShutdownAsync().GetAwaiter().GetResult();
			}
			catch (System.IO.IOException)
			{
				// The peer may already be gone; the transport is closed below anyway.
			}
			finally
			{
				if (_ssl != null)
					_ssl.Dispose();
				_socket.Close();
				SetClosed();
			}
		}

		private void SetClosed()
		{
			if (_state == TlsConnectionState.Closed)
				return;
			_state = TlsConnectionState.Closed;
			_owner.LogDebug(TlsDebugEventType.Closed, ReadWriteType.None, TlsContentType.Alert);
		}
	}

	/// <summary>
	/// The application protocols (ALPN) one side of the connection names.
	/// </summary>
	internal class ApplicationProtocolNegotiation
	{
		public ApplicationProtocolNegotiation(string[] targetAPLs)
		{
			TargetAPLs = targetAPLs;
		}

		public string[] TargetAPLs { get; private set; }
	}
}
