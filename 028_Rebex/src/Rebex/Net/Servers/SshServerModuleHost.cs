/*
 * Accepts SSH connections, gives each one a numeric session id and a transport configured from the
 * server settings, and tracks live sessions in a dictionary guarded by a single lock. OnAccepted
 * reserves the id, builds the connection and starts it. AsyncHandleCompletion later removes the
 * entry and finalizes the session, and whichever path removes an id first is the one that reports
 * it. Subsystem and tunneling requests are routed to modules registered by subsystem name. The
 * nested SshEventInterface answers key exchange questions from the current Parameters and the
 * server's keys.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;

using Rebex;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Net;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// SSH server listener that accepts incoming SSH connections.
	/// </summary>
	internal class SshServerModuleHost : ServerModuleHost
	{
		/// <summary>
		/// Guards both _sessions and _idSequence; every read or write of either happens inside lock
		/// on this object.
		/// </summary>
		private readonly object _lock = new object();
		private readonly Server _server;

		/// <summary>
		/// Holds the server's runtime Type, passed to every LogWriteEvent call in this class as the
		/// log source.
		/// </summary>
		private readonly Type _fullTypeName;
		private readonly int _readTimeout;

		/// <summary>
		/// Last id handed out; it is advanced and masked to 20 bits, so it wraps instead of growing
		/// without bound.
		/// </summary>
		private int _idSequence;
		private SshParameters _parameters;
		private DiffieHellmanParametersCache _diffieHellmanParametersCache;

		/// <summary>
		/// Maps session id to session. A null value marks an id that is reserved while its
		/// connection is still being built.
		/// </summary>
		private readonly Dictionary<int, ServerSession> _sessions;
		private readonly SshEventInterface _eventInterface;
		/// <summary>
		/// Keyed by SshSubsystemModule.SubsystemName; the request handlers look up "shell" and
		/// "tunneling" here by those literal names.
		/// </summary>
		private readonly Dictionary<string, SshSubsystemModule> _subsystems;

		public SshServerModuleHost(Server server) : base(server)
		{
			_server = server;
			_fullTypeName = _server.GetType();

			_readTimeout = _server._readTimeout;

			_sessions = new Dictionary<int, ServerSession>();
			_parameters = new SshParameters();
			_eventInterface = new SshEventInterface(server, this);
			_subsystems = new Dictionary<string, SshSubsystemModule>();
		}

		/// <summary>
		/// Gets or sets the diffie hellman parameters cache.
		/// </summary>
		internal DiffieHellmanParametersCache DiffieHellmanParametersCache
		{
			get { return _diffieHellmanParametersCache; }
			// Assigning null installs a fresh default cache rather than storing null.
			set { _diffieHellmanParametersCache = value ?? new DiffieHellmanParametersCache(); }
		}

		/// <summary>
		/// Gets SSH parameters.
		/// </summary>
		internal SshParameters Parameters
		{
			get { return _parameters; }
			// As with the cache, null is replaced by a default SshParameters instance.
			set { _parameters = value ?? new SshParameters(); }
		}

		#region Modules

		/// <summary>
		/// Only SshSubsystemModule instances are accepted, one per subsystem name. Both checks
		/// throw before base.Add, so a rejected module leaves the base list and the dictionary
		/// unchanged.
		/// </summary>
		protected internal override void Add(ServerModule module)
		{
			var subsystem = module as SshSubsystemModule;
			if (subsystem == null)
			{
				throw new NotSupportedException("This module cannot be hosted as an SSH subsystem.");
			}

			if (_subsystems.ContainsKey(subsystem.SubsystemName))
			{
				throw new InvalidOperationException("Module of same kind is already bound.");
			}

			_subsystems.Add(subsystem.SubsystemName, subsystem);
			base.Add(module);
		}

		protected internal override bool Remove(ServerModule module)
		{
			// The base removal decides the result; the cast below relies on modules having entered
			// through Add, which admits only SshSubsystemModule.
			bool result = base.Remove(module);
			if (result)
			{
				_subsystems.Remove(((SshSubsystemModule)module).SubsystemName);
			}

			return result;
		}

		#endregion

		#region Black magic

		/// <summary>
		/// A null subsystem name falls back to "shell". For example, a request for "sftp" with no
		/// such module returns null with reason "The 'sftp' subsystem is not enabled." and logs a
		/// rejection.
		/// </summary>
		internal override SshSubsystem HandleSubsystemRequest(
			ServerUser user, ServerSession session, string subsystemName, out string reason)
		{
			if (subsystemName == null)
			{
				subsystemName = "shell";
			}

			SshSubsystem result = null;

			SshSubsystemModule subsystemProvider;
			_subsystems.TryGetValue(subsystemName, out subsystemProvider);
			if (subsystemProvider != null)
			{
				var context = new SshSubsystemContext(_server, subsystemProvider, this, session, user);
				_server.LogWriteEvent(LogLevel.Info, _fullTypeName, session.Id,
					"Starting {0}({1}) subsystem.", subsystemProvider.GetType().Name, context.OperationId);
				// The provider may return null and may set reason itself; a null result with a
				// null reason gets the generic message below.
				result = subsystemProvider.Invoke(context, out reason);
			}
			else
			{
				reason = "The '" + subsystemName + "' subsystem is not enabled.";
			}

			if (result == null)
			{
				if (reason == null)
				{
					reason = "Unable to initialize '" + subsystemName + "' subsystem.";
				}

				_server.LogWriteEvent(LogLevel.Info, _fullTypeName, session.Id, "Rejected '{0}' subsystem.", subsystemName);
			}
			else
			{
				// On success any reason the provider wrote is discarded, so callers see a non-null
				// reason only on rejection.
				reason = null;
			}

			return result;
		}

		internal override bool HandleTunnelingRequest(
			 ServerUser user, ServerSession session, string targetHost, int targetPort, Action<SshSubsystem> accept)
		{
			SshSubsystemModule tunnelingProvider;
			_subsystems.TryGetValue("tunneling", out tunnelingProvider);
			// Tunneling requires a module registered under "tunneling" that is a TunnelingModule;
			// any other module under that name is treated as tunneling disabled.
			if (tunnelingProvider is TunnelingModule)
			{
				// Tunneling uses a fresh operation id here because no SshSubsystemContext is
				// created for it.
				int operationId = SshSubsystemContext.NewOperationId();
				_server.LogWriteEvent(LogLevel.Info, _fullTypeName, session.Id,
							"Starting {0}({1}) subsystem.", tunnelingProvider.GetType().Name, operationId);
				return ServerSocksProxy.HandleTunnelingRequestCore(_server, user, session, operationId, targetHost, targetPort, accept);
			}

			_server.LogWriteEvent(LogLevel.Info, _fullTypeName, session.Id,
				"Rejected tunneling request to '{0}:{1}'. Tunneling not enabled.", targetHost, targetPort);
			return false;

		}

		internal override void CloseSessions()
		{
			// Iterates the copy from GetSessions, so entries may be added to or removed from the
			// dictionary while sessions are closed.
			foreach (ServerSession session in GetSessions())
			{
				session.Close();
			}
		}

		/// <summary>
		/// Returns a snapshot taken under the lock and omits the null placeholders of sessions
		/// still being initialized.
		/// </summary>
		internal override IEnumerable<ServerSession> GetSessions()
		{
			var sessions = new List<ServerSession>();
			lock (_lock)
			{
				foreach (ServerSession session in _sessions.Values)
				{
					if (session != null)
					{
						sessions.Add(session);
					}
				}
			}

			return sessions;
		}

		protected internal override void OnAccepted(Socket socket)
		{
			SshConnectionBase sshConnection;
			ServerSession session;

			// Stays -1 if initialization fails before an id is reserved; removing -1 in the catch
			// then finds no entry.
			int sessionId = -1;
			EndPoint remoteEndPoint;

			//
			// start new session
			//

			try
			{
				remoteEndPoint = socket.RemoteEndPoint;

				// notify accept attempt
				_server.LogWriteEvent(LogLevel.Info, "Accepted connection from {0}.", remoteEndPoint);

				// verify client endpoint
				bool allowed = _server.OnAcceptingConnection(remoteEndPoint, socket.LocalEndPoint);

				// socket not allowed?
				if (!allowed)
				{
					// notify rejecting connection
					_server.LogWriteEvent(LogLevel.Info, "Rejecting connection from {0}.", remoteEndPoint);

					// close connection (no lingering)
					socket.Close();
					// A rejected socket is closed before any id is reserved, so the dictionary is
					// never touched.
					return;
				}

				// allocate new number
				lock (_lock)
				{
					// Advances and wraps within 20 bits, skipping ids still in the dictionary. For
					// example, after 0xFFFFF the next candidate is 0x100000 & 0xFFFFF = 0.
					do _idSequence = (_idSequence + 1) & 0xfffff;
					while (_sessions.ContainsKey(_idSequence));

					sessionId = _idSequence;
					// Null placeholder reserves the id across the unlocked construction below so
					// no concurrent accept can take it.
					_sessions.Add(sessionId, null);
				}

				// create (initial) connection object - configure session and everything
				sshConnection = CreateInitialConnection(socket, sessionId);
				if (sshConnection == null) throw new NotSupportedException("Unsupported protocol.");

				// create managed session
				session = new ServerSession(sshConnection);
				// Links the connection back to its session; AsyncHandleCompletion and the key
				// exchange factory recover the session through Wrapper.
				sshConnection.Wrapper = session;

				// put managed session reference in hashtable
				lock (_lock)
				{
					// Replaces the placeholder, which makes the session visible to GetSessions.
					_sessions[sessionId] = session;
				}
			}
			catch (Exception ex)
			{
				// notify error
				_server.LogWriteEvent(LogLevel.Error, "Error while initializing session: {0}", ex);

				// remove session reference from hashtable
				lock (_lock)
				{
					_sessions.Remove(sessionId);
				}

				return;
			}

			//
			// handle connection
			//

			try
			{
				// notify accept
				_server.LogWriteEvent(LogLevel.Error, _fullTypeName, sessionId, "Started on connection from {0}.", remoteEndPoint);

				// assign log writer
				sshConnection.LogWriter = _server.LogWriter;

				// Subscribed before Init, which starts the dispatch loop, so a completion raised
				// once the loop runs finds the handler in place.
				sshConnection.Completed += AsyncHandleCompletion;

				// starts dispatch loop or fails
				sshConnection.Init();
			}
			catch (Exception ex)
			{
				lock (_lock)
				{
					// Removing the entry here also makes AsyncHandleCompletion return early for
					// this id, so a failed start is reported only by this block.
					_sessions.Remove(sessionId);
				}

				var socketException = ex as SocketException;
				// Non-socket exceptions yield code 0 and are therefore always raised as unhandled;
				// only the two codes below are merely logged.
				int socketErrorCode = socketException == null ? 0 : NativeMethods.GetSocketErrorCode(socketException);

				// WSAECONNABORTED 10053: connection aborted on this side
				// WSAECONNRESET   10054: connection reset by peer

				if (socketErrorCode == 10053 || socketErrorCode == 10054)
				{
					// notify close
					_server.LogWriteEvent(LogLevel.Error, _fullTypeName, sessionId, "Connection from {0} aborted by client before negotiation.", remoteEndPoint);
				}
				else
				{
					_server.RaiseUnhandledException(session, _fullTypeName, ex);
				}

			}

		}

		/// <summary>
		/// Runs when a connection finishes. Removal under the lock decides ownership: if the id is
		/// already gone, nothing is raised or finalized. Exceptions are propagated except an
		/// SshSocketException flagged as client disconnection; a null exception means a normal
		/// close, which is only logged before FinalizeSession.
		/// </summary>
		private void AsyncHandleCompletion(object sender, EventArgs<Exception> e)
		{
			var sshConnection = (SshConnectionBase)sender;
			var session = (ServerSession)sshConnection.Wrapper;
			// The connection's Id serves as the dictionary key.
			int id = sshConnection.Id;

			lock (_lock)
			{
				if (!_sessions.Remove(id)) return;
			}

			var ex = e.Value;
			var socketException = ex as SshSocketException;

			// propagate all unhandled exceptions through hosting context
			// but do not propagate (client's) premature disconnection errors
			if (ex != null)
			{
				if (socketException == null || !socketException.IsClientDisconnection)
				{
					_server.RaiseUnhandledException(session, _fullTypeName, e.Value);
				}
			}

			// notify close
			_server.LogWriteEvent(LogLevel.Error, _fullTypeName, id, "Closed connection from {0}.", session.ClientEndPoint);

			_server.FinalizeSession(session);
		}

		/// <summary>
		/// Creates a new connection object for the accepted socket.
		/// </summary>
		private SshConnectionBase CreateInitialConnection(Socket socket, int sessionId)
		{
			// Settings are read once here, when each connection is created, and copied onto its
			// transport.
			var transport = new SshTransport(socket, _fullTypeName, _readTimeout, sessionId, _eventInterface);

			transport.Banner = _server.Settings.Banner;

			// Algorithms come from whatever Parameters instance is current at accept time.
			transport.Algorithms = Parameters.GetAlgorithms();

			transport.MaxAuthenticationAttempts = _server.Settings.MaxAuthenticationAttempts;

			transport.MaxTransferredBytes = _server.Settings.MaxSessionTransferredBytes;
			transport.MaxConnectionDuration = _server.Settings.MaxSessionDuration;
			transport.MaxIdleDuration = _server.Settings.MaxIdleDuration;
			transport.IgnoreKeepAlive = _server.Settings.IgnoreKeepAlive;

			transport.KeepAlivePeriod = _server.Settings.KeepAlivePeriod;
			transport.KeepAliveMaxAllowedOutstanding = _server.Settings.KeepAliveMaxAllowedOutstanding;

			return transport;
		}

		/// <summary>
		/// Gets the server's host key for the specified host key algorithm.
		/// </summary>
		/// <param name="offeredKeyAlgorithm">The negotiated host key algorithm.</param>
		/// <returns>The server's host key or null if none matches.</returns>
		internal SshPrivateKey GetHostKey(SshHostKeyAlgorithm offeredKeyAlgorithm)
		{
			// The Certificate flag switches matching to keys that carry a certificate, compared by
			// the certificate's key algorithm. For example, RSA|Certificate skips raw keys and
			// returns the first key with an RSA certificate. Without the flag, only raw keys whose
			// KeyAlgorithm equals the request match. The first match in _server.Keys order wins.
			var fallbackToRSA = (offeredKeyAlgorithm & SshHostKeyAlgorithm.Certificate) == SshHostKeyAlgorithm.Certificate;

			// strip any additional certificate version flags
			offeredKeyAlgorithm &= ~SshHostKeyAlgorithm.Certificate;

			foreach (SshPrivateKey item in _server.Keys)
			{
				var cert = item.Certificate;

				//
				// raw key
				//

				if (cert == null)
				{
					if (fallbackToRSA) continue;

					if (item.KeyAlgorithm == offeredKeyAlgorithm)
					{
						return item;
					}
				}

				//
				// certificate
				//

				else if (fallbackToRSA)
				{
					// Only RSA and DSA certificates can match; certificates of any other key
					// algorithm are passed over.
					switch (cert.KeyAlgorithm)
					{
					case KeyAlgorithm.RSA:
						if (offeredKeyAlgorithm == SshHostKeyAlgorithm.RSA)
						{
							return item;
						}
						break;

					case KeyAlgorithm.DSA:
						if (offeredKeyAlgorithm == SshHostKeyAlgorithm.DSS)
						{
							return item;
						}
						break;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Binds a key to the negotiated algorithm name, so the encoded public key and the
		/// signature follow that name even when several names map to one RSA key.
		/// </summary>
		private class ServerAuthKeySignVerifier : AuthKeySignVerifier
		{
			private readonly SshPrivateKey _key;
			private readonly string _algorithm;

			public ServerAuthKeySignVerifier(SshPrivateKey key, string algorithm)
			{
				_key = key;
				_algorithm = algorithm;
			}

			public byte[] GetPublicKey()
			{
				return _key.GetEncodedPublicKey(_algorithm);
			}

			public byte[] Sign(byte[] data)
			{
				return _key.CreateSignature(data, _algorithm, false);
			}
		}

		/// <summary>
		/// Reads the host's _parameters on every call, so replacing Parameters affects later
		/// negotiations without rebuilding this object.
		/// </summary>
		private class SshEventInterface : ISshEventInterface, IKeyExchangeParticipantProvider
		{
			private readonly Server _server;
			private readonly SshServerModuleHost _module;

			public SshEventInterface(Server server, SshServerModuleHost module)
			{
				_server = server;
				_module = module;
			}

			#region Key Exchange Algorithms

			bool IKeyExchangeParticipantProvider.TryGetDiffieHellmanParameters(int keySize, out DiffieHellmanParameters parameters)
			{
				// Sizes below the configured minimum are refused with default parameters;
				// otherwise the cache supplies parameters for the requested size.
				if (keySize < _module._parameters.MinimumDiffieHellmanKeySize)
				{
					parameters = default(DiffieHellmanParameters);
					return false;
				}

				parameters = _module._diffieHellmanParametersCache.GetDiffieHellmanParameters(keySize);
				return true;
			}

			int[] IKeyExchangeParticipantProvider.GetSupportedKeySizes()
			{
				return _module._diffieHellmanParametersCache.GetSupportedKeySizes(_module._parameters.MinimumDiffieHellmanKeySize);
			}

			#endregion

			#region Host Key Algorithms

			/// <summary>
			/// Raw keys contribute their own algorithm flags; certified keys contribute only RSA or
			/// DSS. size ends up as the key size of the last RSA certificate in Keys order, because
			/// each one overwrites it.
			/// </summary>
			string[] IKeyExchangeParticipantProvider.GetSupportedHostKeyAlgorithms()
			{
				var parameters = _module._parameters;

				var raw = SshHostKeyAlgorithm.None;
				var certified = SshHostKeyAlgorithm.None;
				var size = 0;

				foreach (SshPrivateKey key in _server.Keys)
				{
					var cert = key.Certificate;

					if (cert == null)
					{
						raw |= key.KeyAlgorithm;
					}
					else
					{
						switch (cert.KeyAlgorithm)
						{
						case KeyAlgorithm.RSA:
							certified |= (SshHostKeyAlgorithm.RSA);
							size = cert.GetKeySize();
							break;

						case KeyAlgorithm.DSA:
							certified |= (SshHostKeyAlgorithm.DSS);
							break;
						}
					}
				}

				return parameters.GetServerHostKeyAlgorithms(raw, certified, size);
			}

			AuthKeySignVerifier IKeyExchangeParticipantProvider.TryGetHostKeySignerVerifier(string algorithm)
			{
				var hostKey = ParseHostKeyAlgorithm(algorithm);

				return new ServerAuthKeySignVerifier(hostKey, algorithm);
			}

			private SshPrivateKey ParseHostKeyAlgorithm(string algorithm)
			{
				// Maps a negotiated name to a GetHostKey query. All RSA signature names share the
				// RSA key, the x509v3 names add the Certificate flag, and any unknown name yields
				// null.
				switch (algorithm)
				{
				case "rsa-sha2-512":
					return _module.GetHostKey(SshHostKeyAlgorithm.RSA);

				case "rsa-sha2-256":
				case "ssh-rsa-sha256@ssh.com":
					return _module.GetHostKey(SshHostKeyAlgorithm.RSA);

				case "ssh-rsa":
					return _module.GetHostKey(SshHostKeyAlgorithm.RSA);

				case "ssh-dss":
					return _module.GetHostKey(SshHostKeyAlgorithm.DSS);

				case "x509v3-sign-rsa-sha256@ssh.com":
				case "x509v3-rsa2048-sha256":
				case "x509v3-sign-rsa":
					return _module.GetHostKey(SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate);

				case "x509v3-sign-dss":
					return _module.GetHostKey(SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate);

				case "ssh-ed25519":
					return _module.GetHostKey(SshHostKeyAlgorithm.ED25519);

				case "ecdsa-sha2-nistp256":
					return _module.GetHostKey(SshHostKeyAlgorithm.ECDsaNistP256);

				case "ecdsa-sha2-nistp384":
					return _module.GetHostKey(SshHostKeyAlgorithm.ECDsaNistP384);

				case "ecdsa-sha2-nistp521":
					return _module.GetHostKey(SshHostKeyAlgorithm.ECDsaNistP521);

				default:
					return default(SshPrivateKey);
				}
			}

			#endregion

			#region Key Exchange Factory

			KeyExchangeParticipant ISshEventInterface.Create(SshConnectionBase connection, EndPoint localEndPoint, string clientBanner, string serverBanner)
			{
				// Wrapper was set in OnAccepted before Init, so the session is available when key
				// exchange begins.
				var session = (ServerSession)connection.Wrapper;

				return new KeyExchangeServerParticipant(_server, _module, session, localEndPoint, clientBanner, serverBanner);
			}

			bool ISshEventInterface.StrictKeyExchangeEnabled
			{
				get
				{
					return _module._parameters.UseStrictKeyExchange;
				}
			}

			IKeyExchangeParticipantProvider ISshEventInterface.GetKeyExchangeParticipantProvider()
			{
				// The same object serves as the provider for every connection.
				return this;
			}

			#endregion

			#region Methods

			string[] IKeyExchangeParticipantProvider.GetSupportedServiceNames()
			{
				var parameters = _module._parameters;
				return parameters.GetServices(null);
			}

			ServiceRequestSender IKeyExchangeParticipantProvider.TryCreateServiceRequestSender(string serviceName, bool accept)
			{
				// A null service name produces no sender; any other name is wrapped together with
				// the accept flag.
				if (serviceName == null) return null;
				return new ServiceRequestSender(serviceName, accept);
			}

			string[] IKeyExchangeParticipantProvider.GetSupportedEncryptionAlgorithmNames(string service)
			{
				var parameters = _module._parameters;
				return parameters.GetEncryptionAlgorithms(service);
			}

			SshCipherFactory IKeyExchangeParticipantProvider.TryCreateEncryptionAlgorithmFactory(string algorithm)
			{
				return SshCipherFactory.Create(algorithm);
			}

			string[] IKeyExchangeParticipantProvider.GetSupportedKeyExchangeAlgorithmNames()
			{
				var parameters = _module._parameters;
				return parameters.GetKeyExchangeAlgorithms(false);
			}

			HashingAlgorithm IKeyExchangeParticipantProvider.TryCreateKeyExchangeHashAlgorithm(string algorithm)
			{
				HashingAlgorithmId hashAlgorithmId;

				// Maps each key exchange name to its hash. For example,
				// "diffie-hellman-group14-sha256" gives SHA256, and an unlisted name returns null.
				switch (algorithm)
				{
				case "diffie-hellman-group1-sha1":
				case "diffie-hellman-group14-sha1":
				case "diffie-hellman-group-exchange-sha1":
					hashAlgorithmId = HashingAlgorithmId.SHA1;
					break;

				case "ecdh-sha2-nistp256":
				case "curve25519-sha256":
				case "curve25519-sha256@libssh.org":
				case "diffie-hellman-group-exchange-sha256":
				case "diffie-hellman-group14-sha256":
					hashAlgorithmId = HashingAlgorithmId.SHA256;
					break;

				case "ecdh-sha2-nistp384":
					hashAlgorithmId = HashingAlgorithmId.SHA384;
					break;

				case "ecdh-sha2-nistp521":
				case "diffie-hellman-group15-sha512":
				case "diffie-hellman-group16-sha512":
				case "diffie-hellman-group17-sha512":
				case "diffie-hellman-group18-sha512":
					hashAlgorithmId = HashingAlgorithmId.SHA512;
					break;

				default:
					return default(HashingAlgorithm);
				}

				return new HashingAlgorithm(hashAlgorithmId);
			}

			string[] IKeyExchangeParticipantProvider.GetSupportedCompressionAlgorithmNames()
			{
				var parameters = _module._parameters;

				// "none" is always offered first; "zlib" follows only when Compression is enabled.
				var algorithms = new List<string>();
				algorithms.Add("none");
				if (parameters.Compression) algorithms.Add("zlib");

				return algorithms.ToArray();
			}

			int? IKeyExchangeParticipantProvider.TryGetCompressionLevel(string algorithm)
			{
				// A level is supplied only for "zlib"; every other name, including "none", gets
				// null.
				if (algorithm != "zlib") return null;

				var parameters = _module._parameters;
				return parameters.CompressionLevel;
			}

			#endregion
		}

		#endregion
	}
}
