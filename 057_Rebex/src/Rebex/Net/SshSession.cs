// Written from its callers (055's Sftp: Connect, Negotiate, ServerIdentification, Fingerprint, Authenticate,
// UserName, OpenChannel and Disconnect; 057's SshChannelSocket: Session, Timeout). The readable full copy of the
// client session, 029's SshSession.2.cs, holds its protocol keywords as hidden strings and stays out; this class
// hands on to the client line that the project's own SSH code builds with plain strings: 028's DFM (client side of
// the session IFM, with its key negotiation XXN and Diffie-Hellman exchange MXN, the authentication AEA and the
// connection service CEA that opens channels GEA).
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
	/// <summary>
	/// Represents an SSH session on the client side.
	/// </summary>
	public class SshSession : IDisposable
	{
		/// <summary>
		/// The default SSH port number.
		/// </summary>
		public const int DefaultSshPort = 22;

		private readonly object syncRoot = new object();
		private readonly ManualResetEvent negotiated = new ManualResetEvent(false);
		private readonly ManualResetEvent authenticated = new ManualResetEvent(false);
		private readonly ManualResetEvent closed = new ManualResetEvent(false);
		private readonly Credentials credentials = new Credentials();
		private Socket socket;
		private ISocket socketWrapper;
		private DFM session;
		private SshPublicKey serverKey;
		private Exception closeError;
		private SshParameters parameters;
		private int timeout = 60000;
		private ILogWriter logWriter;
		private Encoding encoding = Encoding.UTF8;

		/// <summary>
		/// Initializes a new instance of the <see cref="SshSession" /> class; <see cref="Connect(string, int)" /> connects it.
		/// </summary>
		public SshSession()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SshSession" /> class over a connected socket.
		/// </summary>
		public SshSession(Socket socket)
		{
			if (socket == null)
				throw new ArgumentNullException("socket");
			this.socket = socket;
			socketWrapper = new ProxySocket(socket);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SshSession" /> class over a connected socket of a socket
		/// factory (055's Sftp connects it through its Proxy: a 052 ProxySocket, direct or through a proxy tunnel).
		/// </summary>
		public SshSession(ISocket socket)
		{
			if (socket == null)
				throw new ArgumentNullException("socket");
			ProxySocket proxySocket = socket as ProxySocket;
			if (proxySocket == null)
				throw new NotSupportedException("The session runs on the socket of a ProxySocket.");
			this.socket = proxySocket.Socket;
			socketWrapper = socket;
		}

		/// <summary>
		/// Raised when the server sends its banner during the authentication.
		/// </summary>
		public event SshMessageEventHandler BannerReceived;

		/// <summary>
		/// Raised with the server's host key during the negotiation; with a handler, the connection goes on only
		/// when it accepts the key, without one the key is accepted (the caller checks <see cref="Fingerprint" />).
		/// </summary>
		public event SshFingerprintEventHandler FingerprintCheck;

		/// <summary>
		/// Keyboard-interactive requests of the server; the client authentication answers a password prompt with
		/// the password itself, so this is not raised.
		/// </summary>
		public event SshAuthenticationRequestEventHandler AuthenticationRequest;

		/// <summary>
		/// Gets or sets the log writer of the session (set before the negotiation).
		/// </summary>
		public ILogWriter LogWriter
		{
			get { return logWriter; }
			set
			{
				logWriter = value;
				if (session != null)
					session.HF = value;
			}
		}

		/// <summary>
		/// Gets or sets the encoding of the session's texts; the client authentication sends names and passwords
		/// in UTF-8, as SSH defines.
		/// </summary>
		public Encoding Encoding
		{
			get { return encoding; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");
				encoding = value;
			}
		}

		/// <summary>
		/// Gets or sets the session's options. The client line waits for the server's identification and pads
		/// its packets as SSH defines whatever is set.
		/// </summary>
		public SshOptions Options { get; set; }

		/// <summary>
		/// Gets the cipher and MAC that the client sends with, once the session is negotiated.
		/// </summary>
		public string Cipher
		{
			get { return session == null ? null : session.CipherInfo; }
		}

		/// <summary>
		/// Gets or sets the timeout of each blocking operation in milliseconds.
		/// </summary>
		public int Timeout
		{
			get { return timeout; }
			set { timeout = value; }
		}

		/// <summary>
		/// Gets or sets the algorithms offered to the server; null means the defaults.
		/// </summary>
		public SshParameters Parameters
		{
			get { return parameters; }
			set
			{
				if (session != null)
					throw new InvalidOperationException(SshStrings.ParametersInUse);
				parameters = value;
			}
		}

		public string ServerName { get; private set; }

		public int ServerPort { get; private set; }

		public string UserName { get; private set; }

		/// <summary>
		/// Gets the server's identification string (such as "SSH-2.0-OpenSSH_9.2").
		/// </summary>
		public string ServerIdentification
		{
			get { return session == null ? null : session.YF; }
		}

		/// <summary>
		/// Gets the server's host key, known once the session is negotiated.
		/// </summary>
		public SshPublicKey ServerKey
		{
			get { return serverKey; }
		}

		/// <summary>
		/// Gets the fingerprint of the server's host key.
		/// </summary>
		public SshFingerprint Fingerprint
		{
			get { return serverKey == null ? null : serverKey.Fingerprint; }
		}

		public ISocket Socket
		{
			get { return socketWrapper; }
		}

		public bool IsConnected
		{
			get { return session != null && !closed.WaitOne(0); }
		}

		public bool IsAuthenticated
		{
			get { return authenticated.WaitOne(0) && IsConnected; }
		}

		public bool Authenticated
		{
			get { return IsAuthenticated; }
		}

		/// <summary>
		/// Connects to the server and negotiates the session.
		/// </summary>
		public void Connect(string serverName, int serverPort)
		{
			if (serverName == null)
				throw new ArgumentNullException("serverName");
			if (socket != null)
				throw new InvalidOperationException(SshStrings.CannotConnect);

			Socket s = new Socket(SocketType.Stream, ProtocolType.Tcp);
			// each packet goes out at once: with a small server window, one held back for the server's delayed
			// acknowledgement stalls the channel for some 40 ms each time
			s.NoDelay = true;
			try
			{
				s.Connect(serverName, serverPort);
			}
			catch (SocketException ex)
			{
				s.Close();
				throw new SshException(ex.Message, ex, SshExceptionStatus.ConnectFailure);
			}
			socket = s;
			socketWrapper = new ProxySocket(s);
			ServerName = serverName;
			ServerPort = serverPort;
			Negotiate();
		}

		/// <summary>
		/// Negotiates the session (identification and key exchange) on the connected socket.
		/// </summary>
		public void Negotiate()
		{
			lock (syncRoot)
			{
				if (socket == null)
					throw new InvalidOperationException(SshStrings.ChannelNotConnected);
				if (session != null)
					throw new InvalidOperationException(SshStrings.CannotConnect);
				var algorithms = new ClientAlgorithms(parameters ?? new SshParameters());
				session = new DFM(socket, typeof(SshSession), 0, 0, algorithms, new HostKeyAcceptor(this), credentials);
				session.HF = logWriter;
			}

			session.FF += (sender, e) => negotiated.Set();
			session.BannerReceived += (sender, e) =>
			{
				SshMessageEventHandler handler = BannerReceived;
				if (handler != null)
					handler(this, new SshMessageEventArgs(e.Value));
			};
			session.AF += (sender, e) => authenticated.Set();
			session.MF += (sender, e) =>
			{
				closeError = e.Value;
				closed.Set();
			};

			try
			{
				session.TF();
			}
			catch (Exception ex)
			{
				throw ToSshException(ex);
			}
			Wait(negotiated);
		}

		/// <summary>
		/// Authenticates the user with a password.
		/// </summary>
		public void Authenticate(string userName, string password)
		{
			Authenticate(userName, password, null);
		}

		/// <summary>
		/// Authenticates the user with a private key.
		/// </summary>
		public void Authenticate(string userName, SshPrivateKey privateKey)
		{
			Authenticate(userName, null, privateKey);
		}

		/// <summary>
		/// Authenticates the user with a password, a private key or both, as the server asks.
		/// </summary>
		public void Authenticate(string userName, string password, SshPrivateKey privateKey)
		{
			if (userName == null)
				throw new ArgumentNullException("userName");
			if (password == null && privateKey == null)
				throw new ArgumentException(SshStrings.MissingCredentials);
			if (session == null)
				throw new InvalidOperationException(SshStrings.ChannelNotConnected);
			if (!credentials.Set(userName, password, privateKey))
				throw new InvalidOperationException(SshStrings.AlreadyAuthenticated);

			Wait(authenticated);
			UserName = userName;
		}

		/// <summary>
		/// GSSAPI (Kerberos) logon: the client authentication offers no gssapi-with-mic method and no Kerberos
		/// service is at hand, so it is refused.
		/// </summary>
		public void Authenticate(SshGssApiCredentials credentials)
		{
			if (credentials == null)
				throw new ArgumentNullException("credentials");
			throw new SshException(SshExceptionStatus.OperationFailure, "GSSAPI authentication is not supported.");
		}

		/// <summary>
		/// Opens a channel of the given type; the session channel's window is the channel's own.
		/// </summary>
		public SshChannel OpenChannel(SshChannelType type, int windowSize)
		{
			return OpenSession();
		}

		/// <summary>
		/// Opens a session channel (for a shell, a command or a subsystem).
		/// </summary>
		public SshChannel OpenSession()
		{
			if (!IsAuthenticated)
				throw new InvalidOperationException(SshStrings.InvalidState);

			CEA connection = session.CM;
			IAsyncResult result = connection.AD(null, null);
			Wait(result.AsyncWaitHandle);
			XEA channel;
			try
			{
				channel = connection.MD(result);
			}
			catch (Exception ex)
			{
				throw new SshException(string.Format(SshStrings.CannotOpenChannel, ex.Message, string.Empty), ex, SshExceptionStatus.OperationFailure);
			}
			return new SshChannel(this, channel);
		}

		/// <summary>
		/// Opens a "direct-tcpip" channel: the server connects to the given host and port, and the channel carries
		/// that connection's data (032's tunnels).
		/// </summary>
		public SshChannel OpenTcpIp(string host, int port)
		{
			if (!IsAuthenticated)
				throw new InvalidOperationException(SshStrings.InvalidState);
			if (host == null)
				throw new ArgumentNullException("host");

			CEA connection = session.CM;
			IAsyncResult result = connection.AD(host, port, null, null);
			Wait(result.AsyncWaitHandle);
			XEA channel;
			try
			{
				channel = connection.MD(result);
			}
			catch (Exception ex)
			{
				throw new SshException(string.Format(SshStrings.CannotOpenChannel, ex.Message, string.Empty), ex, SshExceptionStatus.OperationFailure);
			}
			SshChannel tunnel = new SshChannel(this, channel);
			tunnel.StartTcpIp();
			return tunnel;
		}

		/// <summary>
		/// Sends an ignore message so that an idle session stays open (032's shell channel calls it).
		/// </summary>
		public void KeepAlive()
		{
			if (!IsConnected)
				throw new InvalidOperationException(SshStrings.InvalidState);
			session.TA(new Rebex.Net.Protocols.Ssh.Packets.IgnorePacket(CryptoHelper.GetRandomBytes(4)));
		}

		/// <summary>
		/// Closes the session.
		/// </summary>
		public void Disconnect()
		{
			credentials.Cancel();
			DFM s = session;
			if (s != null)
			{
				s.WF();
				closed.Set();
			}
			else if (socket != null)
			{
				socket.Close();
			}
		}

		public void Close()
		{
			Disconnect();
		}

		public void Dispose()
		{
			Disconnect();
		}

		/// <summary>
		/// Waits for the given step of the session; a closed session throws the error that closed it.
		/// </summary>
		internal void Wait(WaitHandle step)
		{
			int index = WaitHandle.WaitAny(new WaitHandle[] { step, closed }, timeout);
			if (index == 0)
				return;
			if (index == WaitHandle.WaitTimeout)
				throw new SshException(SshExceptionStatus.Timeout, SshStrings.Timeout);
			throw ToSshException(closeError);
		}

		internal WaitHandle Closed
		{
			get { return closed; }
		}

		private static SshException ToSshException(Exception error)
		{
			SshException sshError = error as SshException;
			if (sshError != null)
				return sshError;
			if (error == null)
				return new SshException(SshExceptionStatus.ConnectionClosed, SshStrings.ConnectionClosed);
			if (error is SocketException)
				return new SshException(error.Message, error, SshExceptionStatus.SocketError);
			return new SshException(error.Message, error, SshExceptionStatus.ProtocolError);
		}

		/// <summary>
		/// Keeps the server's host key for <see cref="Fingerprint" />; the caller checks it after the negotiation.
		/// </summary>
		private class HostKeyAcceptor : HXN
		{
			private readonly SshSession owner;

			public HostKeyAcceptor(SshSession owner)
			{
				this.owner = owner;
			}

			public override bool N(SshPublicKey key)
			{
				owner.serverKey = key;
				SshFingerprintEventHandler handler = owner.FingerprintCheck;
				if (handler == null)
					return true;
				SshFingerprintEventArgs e = new SshFingerprintEventArgs(key);
				handler(owner, e);
				return e.Accept;
			}
		}

		/// <summary>
		/// The credentials that the authentication AEA asks for once the keys are exchanged; it waits
		/// until <see cref="Authenticate(string, string, SshPrivateKey)" /> gives them.
		/// </summary>
		private class Credentials : NEA
		{
			private readonly ManualResetEvent given = new ManualResetEvent(false);
			private string userName;
			private string password;
			private SshPrivateKey privateKey;

			public bool Set(string userName, string password, SshPrivateKey privateKey)
			{
				lock (given)
				{
					if (given.WaitOne(0))
						return false;
					this.userName = userName;
					this.password = password;
					this.privateKey = privateKey;
					given.Set();
					return true;
				}
			}

			public void Cancel()
			{
				given.Set();
			}

			string NEA.I
			{
				get
				{
					given.WaitOne();
					return userName;
				}
			}

			string NEA.D()
			{
				return password;
			}

			SshPrivateKey NEA.A()
			{
				return privateKey;
			}
		}

		/// <summary>
		/// The algorithms the client offers: the parameters' lists, as far as the client exchange MXN and
		/// the host key check take them; each named algorithm is made as the server's provider makes it.
		/// </summary>
		private class ClientAlgorithms : ZZA
		{
			private static readonly string[] KeyExchanges = { "diffie-hellman-group14-sha256", "diffie-hellman-group14-sha1", "diffie-hellman-group-exchange-sha256", "diffie-hellman-group-exchange-sha1", "diffie-hellman-group1-sha1" };

			private readonly SshParameters parameters;
			private readonly ZZA factory = new Rebex.Net.Servers.QZA.SshProtocolProvider(null, null);

			public ClientAlgorithms(SshParameters parameters)
			{
				this.parameters = parameters;
			}

			string[] ZZA.V()
			{
				string[] offered = parameters.GD(false);
				return Array.FindAll(KeyExchanges, name => Array.IndexOf(offered, name) >= 0);
			}

			/// <summary>
			/// MXN checks the host key's own algorithm name against the negotiated one, so only names
			/// that are key algorithm names are offered.
			/// </summary>
			string[] ZZA.L()
			{
				string[] offered = parameters.YD(false, SshHostKeyAlgorithm.ED25519 | SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.DSS, SshHostKeyAlgorithm.None);
				return Array.FindAll(offered, name => !name.StartsWith("rsa-sha2-"));
			}

			string[] ZZA.C()
			{
				string[] offered = parameters.GetEncryptionAlgorithms();
				string[] ciphers = { "aes256-ctr", "aes192-ctr", "aes128-ctr", "aes256-cbc", "aes192-cbc", "aes128-cbc", "3des-cbc" };
				return offered == null ? ciphers : Array.FindAll(offered, name => Array.IndexOf(ciphers, name) >= 0);
			}

			string[] ZZA.J()
			{
				return parameters.XD(false);
			}

			string[] ZZA.N()
			{
				return parameters.Compression ? new[] { "none", "zlib" } : new[] { "none" };
			}

			HashingAlgorithm ZZA.R(string name)
			{
				return factory.R(name);
			}

			HashingAlgorithm ZZA.Q(string name, out int keyLength)
			{
				return factory.Q(name, out keyLength);
			}

			OGM ZZA.T(string name, bool direction)
			{
				return factory.T(name, direction);
			}

			EZA ZZA.Z(string name, bool direction)
			{
				return factory.Z(name, direction);
			}

			bool ZZA.U(int keySize, out DiffieHellmanParameters dhParameters)
			{
				dhParameters = default(DiffieHellmanParameters);
				return false;
			}

			int[] ZZA.B()
			{
				return new int[0];
			}

			NZA ZZA.O(string name)
			{
				return null;
			}
		}
	}
}
