/*
 * Hosts SSH subsystem modules on an SSH server: it accepts TCP sockets, gives each connection a
 * session ID and an SSH protocol engine, and routes subsystem and tunneling requests to the
 * registered modules. OnAccepted reserves an ID in the shared sessions table, builds an
 * SshServerImpl through CreateSshImpl and starts receiving. SshImplConnectionEnded removes the
 * entry and closes the session when the connection finishes. The nested SessionPolicyCallback
 * answers the engine's questions about algorithms, Diffie-Hellman groups, compression and host-key
 * signing, reading the host's current Parameters and the server's keys on each call. The sessions
 * table is guarded by syncRoot, and a null value in it marks an ID that is reserved but not yet
 * bound to a session.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net.Servers.Core
{
	internal class SshServerModuleHost : ServerModuleHost
	{
		/// <summary>
		/// Guards the sessions table and the nextSid counter, which both OnAccepted and the
		/// connection-end handler change.
		/// </summary>
		private readonly object syncRoot;
		private readonly Server server;
		private readonly Type serverType;
		private readonly int port;
		/// <summary>
		/// Last session ID handed out; it wraps within 20 bits, as OnAccepted shows.
		/// </summary>
		private int nextSid;
		/// <summary>
		/// Maps session ID to session; a null value is a reserved ID whose session is still being
		/// built.
		/// </summary>
		private readonly Dictionary<int, ServerSession> sessions;
		/// <summary>
		/// Modules keyed by subsystem name, which is the name that StartSubsystem and the tunneling
		/// methods look up.
		/// </summary>
		private readonly Dictionary<string, SshSubsystemModule> subsystems;

		public SshServerModuleHost(Rebex.Net.Servers.Core.Server server)
			: base(server)
		{
			this.syncRoot = new object();
			this.server = server;
			this.serverType = server.GetType();
			this.port = server.Port;
			this.sessions = new Dictionary<int, ServerSession>();
			// Parameters and dhCache are set here and their setters replace null with a fresh
			// default, so the policy callback never sees them null.
			this.parameters = new SshParameters();
			this.dhCache = new DiffieHellmanParametersCache();

			this.policyCallback = new SessionPolicyCallback(server, this);
			this.subsystems = new Dictionary<string, SshSubsystemModule>();
		}

		// Take note of new modules when added.
		protected internal override void Add(ServerModule module)
		{
			// Only SSH subsystem modules can be hosted, and only one module per subsystem name.
			SshSubsystemModule sshsubsystem = module as SshSubsystemModule;
			if (sshsubsystem == null) {
				throw new NotSupportedException(
					string.Format("The {0} module cannot be hosted as an SSH subsystem.", module.Name));
			}

			if (this.subsystems.ContainsKey(sshsubsystem.SubsystemName)) {
				throw new InvalidOperationException("Module of same kind is already bound.");
			}

			// Registered before base.Add, so the name is already routable once the base host knows
			// the module.
			this.subsystems.Add(sshsubsystem.SubsystemName, sshsubsystem);

			base.Add(module);
		}

		protected internal override bool Remove(ServerModule module)
		{
			bool result = base.Remove(module);
			if (result) {
				// The cast holds for any module accepted by Add, which rejects everything that is
				// not an SshSubsystemModule.
				this.subsystems.Remove(((SshSubsystemModule)module).SubsystemName);
			}

			return result;
		}

		/// <summary>
		/// Returns SSH subsystem connection handler 
		/// (or null if the subsystem is not available).
		/// </summary>
		internal override SubsystemConnection StartSubsystem(ServerUser user, ServerSession session, string subsystemName, out string message)
		{
			// A request with no subsystem name is treated as a request for the "shell" subsystem.
			if (subsystemName == null) {
				subsystemName = "shell";
			}

			SubsystemConnection result = null;

			// Get requested module.
			SshSubsystemModule sub;
			this.subsystems.TryGetValue(subsystemName, out sub);
			if (sub != null) {
				// Match
				VirtualSubsystemChannel channel = new VirtualSubsystemChannel(this.server, sub, this, session, user);

				this.server.Log(
					LogLevel.Info,
					this.serverType,
					session.Id,
					"Starting {0}({1}) subsystem.",
					sub.GetType().Name,
					channel.ID);

				// The module may decline by returning null, optionally with its own message; the
				// code below turns that into a rejection.
				result = sub.RouteSubsystem(channel, out message);
			}
			else {
				// No match, reject.
				message = "The '" + subsystemName + "' subsystem is not enabled.";
			}

			// On failure the caller always gets a non-null message, falling back to a generic one;
			// on success the message is cleared.
			if (result == null) {
				if (message == null) {
					message = "Unable to initialize '" + subsystemName + "' subsystem.";
				}

				this.server.Log(
					LogLevel.Info,
					this.serverType,
					session.Id,
					"Rejected '{0}' subsystem.",
					subsystemName);
			}
			else {
				message = null;
			}

			return result;
		}

		internal override bool CheckReverseTunnelAccess(ServerUser user, ServerSession session, string bindAddress, int bindPort)
		{
			SshSubsystemModule tunneling;
			// Tunneling is enabled only when a TunnelingModule is registered under the "tunneling"
			// name; a different module type under that name does not count.
			this.subsystems.TryGetValue("tunneling", out tunneling);

			if (tunneling is TunnelingModule)
			{
				FileServerSettings fileServerSettings = this.server.Settings as FileServerSettings;
				// Reverse tunnels need three things: file server settings, the
				// EnableReverseTunneling switch, and the helper's approval for this user and bind
				// address and port.
				if (fileServerSettings != null
					&& fileServerSettings.EnableReverseTunneling
					&& TunnelingHelper.CheckReverseTunnelAccess(this.server, user, session, bindAddress, bindPort))
				{
						return true;
				}
			}

			return false;
		}

		internal override bool StartDynamicForward(ServerUser user, ServerSession session, System.Net.Sockets.Socket client, out int portId)
		{
			// Stays 0 when forwarding is refused; on success it is a fresh ID from the counter
			// that subsystem channels also use, so tunnel and channel IDs do not collide.
			portId = 0;

			SshSubsystemModule tunneling;
			this.subsystems.TryGetValue("tunneling", out tunneling);

			if (tunneling is TunnelingModule && TunnelingHelper.HandleDynamicForward(this.server, user, session, client))
			{
				portId = VirtualSubsystemChannel.GetNextPortId();
				return true;
			}

			return false;
		}

		internal override TcpChannel StartForwardedTunnel(ServerSession session, Socket socket, int portId)
		{
			SshSubsystemModule tunneling;
			this.subsystems.TryGetValue("tunneling", out tunneling);

			if (tunneling is TunnelingModule)
			{
				this.server.Log(
					LogLevel.Info,
					this.serverType,
					session.Id,
					"Starting {0}({1}) subsystem.",
					tunneling.GetType().Name,
					portId);

				// The ID passed in is reused as the channel ID, so log lines and the channel share
				// the same number.
				return new TcpChannel("forwarded-tcpip", socket, portId, this.server.LogWriter);
			}

			return null;
		}

		internal override bool HandleTunnelConnect(ServerUser user, ServerSession session, string host, int port, Action<SubsystemConnection> connectionStarter)
		{
			SshSubsystemModule tunneling;
			this.subsystems.TryGetValue("tunneling", out tunneling);
			if (tunneling is TunnelingModule)
			{
				// The ID is taken before logging so the log line names the ID that the helper then
				// uses for the connection.
				int id = VirtualSubsystemChannel.GetNextPortId();
				this.server.Log(
					LogLevel.Info,
					this.serverType,
					session.Id,
					"Starting {0}({1}) subsystem.",
					tunneling.GetType().Name,
					id);

				return TunnelingHelper.HandleConnect(this.server, user, session, id, host, port, connectionStarter);
			}

			this.server.Log(
				LogLevel.Info,
				this.serverType,
				session.Id,
				"Rejected tunneling request to '{0}:{1}'. Tunneling not enabled.",
				host,
				port);

			return false;
		}

		internal override void CloseSessions()
		{
			// GetSessions returns a copy, so each session is closed outside the lock; IDs still
			// reserved with a null entry are skipped.
			foreach (ServerSession session in this.GetSessions()) {
				session.Close();
			}
		}

		// Handle accepted socket from TCP server.
		protected internal override void OnAccepted(Socket socket)
		{
			// Stays -1 until an ID is reserved; removing -1 in the catch below finds nothing, so
			// an early failure leaves the table unchanged.
			int sessionId = -1;

			SshImpl sshImpl;
			ServerSession session;
			EndPoint remoteEndPoint;

			try {
				remoteEndPoint = socket.RemoteEndPoint;
				this.server.Log(
					LogLevel.Info, 
					"Accepted connection from {0}.", remoteEndPoint);

				// Login mapping check.
				object sessionContext;
				string rejectReason;
				// Address check runs before any ID is reserved; a rejected socket is closed here
				// and never enters the sessions table.
				bool allowed = this.server.CheckAddressAccess(remoteEndPoint, socket.LocalEndPoint, out sessionContext, out rejectReason);
				if (allowed == false) {
					if (this.server.LogWriter != null && this.server.LogWriter.IsEnabled(LogLevel.Info)) {
						if (string.IsNullOrEmpty(rejectReason)) {
							this.server.Log(
								LogLevel.Info,
								"Rejecting connection from {0}.", remoteEndPoint);
						}
						else {
							this.server.Log(
								LogLevel.Info,
								"Rejecting connection from {0} ({1}).", remoteEndPoint, rejectReason.Replace("\r\n", " ").Replace("\n", " "));
						}
					}

					socket.Close();
					return;
				}

				// Get session ID (for the time being).
				lock (this.syncRoot) {
					// Find first available session ID.
					do {
						// Counts within 0 to 0xFFFFF and skips IDs still in use; for example, with
						// nextSid at 0xFFFFF the next candidate is (0x100000 & 0xFFFFF) = 0, which
						// is taken if free.
						nextSid = (nextSid + 1) & 0xFFFFF;
					} while (this.sessions.ContainsKey(nextSid));

					sessionId = nextSid;

					// IMPORTANT: Reserving the session ID. This is placeholder "(null)"
					// which will be replaced with actual session.
					this.sessions.Add(sessionId, null);
				} 
			
				// Create server-side session handler.
				sshImpl = CreateSshImpl(socket, sessionId);
				if (sshImpl == null) {
					throw new NotSupportedException("Unsupported protocol.");
				}

				session = new ServerSession(sshImpl);
				session.Context = sessionContext;
				// The engine's Context must point at the session before BeginReceive, because the
				// connection-end handler and CreateSessionHandler read it back from there.
				sshImpl.Context = session;

				lock (this.syncRoot) {
					// The placeholder is now replaced, so GetSessions and CloseSessions begin to
					// see this session.
					this.sessions[sessionId] = session;
				}
			}
			catch (Exception e) {
				this.server.Log(
					LogLevel.Error,
					"Error while initializing session: {0}", e);

				lock (this.syncRoot) {
					this.sessions.Remove(sessionId);
				}

				return;
			}
			
			// Start SSH invocation and handle results.  ///////////////////////////

			try {
				this.server.Log(LogLevel.Error, 
					this.serverType,
					sessionId,
					"Started on connection from {0}.", remoteEndPoint);

				// Optionally enable logging.
				sshImpl.LogWriter = this.server.LogWriter;

				// Handle SSH connection end.
				sshImpl.ConnectionEnded += this.SshImplConnectionEnded;

				// Start request processing.
				sshImpl.BeginReceive();
			}
			catch (Exception exc) {
				
				// If we failed to start, forget the previously add session.
				lock (this.syncRoot) {
					// Removing the entry first makes SshImplConnectionEnded return early if it
					// fires for this session, so it is not closed or reported a second time.
					this.sessions.Remove(sessionId);
				}

				// Detect socket-level errors that cannot be even rejected by protocol.
				SocketException se = exc as SocketException;
				int errorCode = (se == null) ? (0) : se.GetErrorCode();
				// Socket errors with these two codes are logged as a client abort and raise no
				// canceled event; any other failure is also reported through
				// FireOperationCanceledException.
				if (errorCode == 10053 || errorCode == 10054) {
					this.server.Log(LogLevel.Error, 
						this.serverType,
						sessionId,
						"Connection from {0} aborted by client before negotiation.", remoteEndPoint);
				}
				else {
					this.server.Log(LogLevel.Error, 
						this.serverType,
						sessionId,
						"Connection from {0} failed before negotiation: {1}", remoteEndPoint, exc);

					// Wrap the exception and fire Canceled event.
					this.server.FireOperationCanceledException(session, this.serverType, exc);
				}

				// Close the session.
				this.server.CloseSession(session);
			}
		}

		private void SshImplConnectionEnded(object sender, ValueEventArgs<Exception> e)
		{
			// sender is the engine built in CreateSshImpl, whose Context was set to its
			// ServerSession in OnAccepted.
			SshImpl sshImpl = (SshImpl)sender;
			ServerSession session = (ServerSession)sshImpl.Context;
			int sessionId = sshImpl.SessionId;

			// Remove session handler. If the session was already removed,
			// there is nothing more to do.
			lock (this.syncRoot) {
				// Only the caller that removes the entry goes on, so when OnAccepted has already
				// cleaned up, the session is not closed twice.
				bool found = this.sessions.Remove(sessionId);
				if (found == false)
				{
					return;
				}
			}

			Exception ex = e.Value;

			if (ex != null)
			{
				// Only exceptions that are not SshException, or are SshException with IsSafe
				// false, are reported as canceled operations; safe SSH exceptions only end the
				// connection.
				Rebex.Net.Protocols.Ssh.SshException sshException = ex as Rebex.Net.Protocols.Ssh.SshException;
				// Is this fatal? Wrap non-safe exceptions.
				if (sshException == null || !sshException.IsSafe)
					this.server.FireOperationCanceledException(session, this.serverType, e.Value);
			}

			this.server.Log(
				LogLevel.Error, 
				this.serverType,
				sessionId,
				"Closed connection from {0}.", session.ClientEndPoint);

			// Close the connection and session.
			this.server.CloseSession(session);
		}

		/// <summary>
		/// Creates SSH implementation instance (but doesn't start it).
		/// </summary>
		private SshImpl CreateSshImpl(Socket socket, int sessionId)
		{
			// Each new connection reads the server settings at this point, so the limits and
			// keep-alive values come from the settings as they are when the session is created.
			SshServerImpl result = 
				new SshServerImpl(socket, this.serverType, this.port, sessionId, this.policyCallback, this.parameters);
		
			// Read settings.
			result.Banner = this.server.Settings.Banner;
			result.MaxAuthenticationAttempts = this.server.Settings.MaxAuthenticationAttempts;
			result.MaxTotalSize = this.server.Settings.MaxSessionTransferredBytes;
			result.MaxSessionDuration = this.server.Settings.MaxSessionDuration;
			result.MaxIdleDuration = this.server.Settings.MaxIdleDuration;
			result.MaxAuthenticationDuration = this.server.Settings.MaxAuthenticationDuration;
			result.IgnoreKeepAlive = this.server.Settings.IgnoreKeepAlive;
			result.KeepAlivePeriod = this.server.Settings.KeepAlivePeriod;
			result.UseQosFilter = this.server.Settings.UseQosFilter;
			result.UseQosFilterV6 = this.server.Settings.UseQosFilterV6;

			// Done.
			return result;
		}

		/// <summary>
		/// Finds a host key for a key algorithm; the Certificate flag in the argument asks for a
		/// certificate-bearing key of the remaining algorithm.
		/// </summary>
		private Rebex.Net.SshPrivateKey FindSigningKey(Rebex.Net.SshHostKeyAlgorithm hostKeyAlgorithm)
		{
			// For example, RSA | Certificate sets requireCertificate and leaves RSA to match, so
			// plain RSA keys without a certificate are skipped.
			bool requireCertificate = (hostKeyAlgorithm & Rebex.Net.SshHostKeyAlgorithm.Certificate) == Rebex.Net.SshHostKeyAlgorithm.Certificate;
			if (requireCertificate)
			{
				hostKeyAlgorithm &= ~Rebex.Net.SshHostKeyAlgorithm.Certificate;
			}

			// Plain keys match only when no certificate is wanted, and keys with certificates
			// match only when one is; the first match in server order wins.
			foreach (SshPrivateKey prki in this.server.Keys)
			{
				Rebex.Security.Certificates.Certificate cert = prki.Certificate;
				if (cert == null)
				{
					if (!requireCertificate && prki.KeyAlgorithm == hostKeyAlgorithm)
					{
						return prki;
					}
				}
				else
				{
					if (requireCertificate && SshCertificateHelper.IsCertificateOfAlgorithm(cert, hostKeyAlgorithm))
					{
						return prki;
					}
				}
			}

			if (requireCertificate)
			{
				// Certificate-chain keys are searched only as a fallback for certificate requests;
				// if nothing matches, the result is null.
				foreach (SshPrivateKey prki in this.server.CertificateChainPrivateKeys)
				{
					if (SshCertificateHelper.IsCertificateOfAlgorithm(prki.Certificate, hostKeyAlgorithm))
					{
						return prki;
					}
				}
			}

			return null;
		}

		internal DiffieHellmanParametersCache DiffieHellmanParametersCache
		{
			get { return this.dhCache; }
			// Assigning null resets to a fresh default cache instead of storing null.
			set { this.dhCache = value ?? new DiffieHellmanParametersCache(); }
		}

		internal SshParameters Parameters
		{
			get { return this.parameters; }
			set { this.parameters = value ?? new SshParameters(); }
		}

		internal override IEnumerable<ServerSession> GetSessions()
		{
			// Collects into a new list under the lock, so callers can enumerate and act on
			// sessions without holding syncRoot; reserved null entries are left out.
			List<ServerSession> list = new List<ServerSession>();

			lock (this.syncRoot)
			{
				foreach (ServerSession session in this.sessions.Values)
				{
					if (session != null)
					{
						list.Add(session);
					}
				}
			}

			return list;
		}

		// Callback supplying SSH protocol settings to sessions.
		private readonly SessionPolicyCallback policyCallback;

		private DiffieHellmanParametersCache dhCache;

		private SshParameters parameters;

		/// <summary>
		/// Pairs a host key with one signature algorithm name, so the public key blob and each
		/// signature are produced for the same algorithm.
		/// </summary>
		private class HostKeySigner : SshSigner
		{
			private readonly SshPrivateKey key;
			private readonly string algorithm;

			public HostKeySigner(SshPrivateKey key, string algorithm)
			{
				this.key = key;
				this.algorithm = algorithm;
			}

			public byte[] GetPublicKey()
			{
				return this.key.GetPublicKeyBlob(this.algorithm);
			}

			public byte[] Sign(byte[] data)
			{
				return this.key.SignMessage(data, this.algorithm, false);
			}
		}

		/// <summary>
		/// Answers protocol negotiation questions for every session; each method reads
		/// sshHost.Parameters afresh, so a replaced Parameters object applies to later calls.
		/// </summary>
		private class SessionPolicyCallback : SshSessionCallback, SshImplPolicyCallback
		{
			private readonly Server server;
			private readonly SshServerModuleHost sshHost;

			public SessionPolicyCallback(Server server, SshServerModuleHost sshHost)
			{
				this.server = server;
				this.sshHost = sshHost;
			}

			bool SshImplPolicyCallback.GetDiffieHellmanParameters(int keyLength, out Rebex.Security.Cryptography.DiffieHellmanParameters parameters)
			{
				var sshParameters = this.sshHost.Parameters;
				// Requests outside the configured range are refused with default parameters; for
				// example, with a minimum of 2048 a request for 1024 bits returns false.
				if (keyLength < sshParameters.MinimumDiffieHellmanKeySize || keyLength > sshParameters.GetMaximumDiffieHellmanKeySize())
				{
					parameters = default(Rebex.Security.Cryptography.DiffieHellmanParameters);
					return false;
				}

				parameters = this.sshHost.DiffieHellmanParametersCache.GetDiffieHellmanParameters(keyLength);
				return true;
			}

			int[] SshImplPolicyCallback.GetDiffieHellmanSupportedKeyLengths()
			{
				return this.sshHost.DiffieHellmanParametersCache.GetSupportedKeySizes(this.sshHost.Parameters.MinimumDiffieHellmanKeySize, this.sshHost.Parameters.GetMaximumDiffieHellmanKeySize());
			}

			string[] SshImplPolicyCallback.GetSupportedSignatureAlgorithms()
			{
				var sshParameters = this.sshHost.Parameters;

				SshHostKeyAlgorithm sshHostKeyAlgorithms = SshHostKeyAlgorithm.None;
				SshHostKeyAlgorithm sshCertificateKeyAlgorithms = SshHostKeyAlgorithm.None;
				// Set by each RSA certificate seen, so it ends as the key size of the last RSA
				// certificate processed.
				int rsaCertificateMinimumStrength = 0;

				var keys = this.server.Keys;
				for (int i = 0; i < keys.Count; i++)
				{
					Rebex.Security.Certificates.Certificate cert = keys[i].Certificate;
					if (cert == null)
					{
						// Keys without a certificate add their own algorithm flags; keys with a
						// certificate count only through the certificate's key algorithm.
						sshHostKeyAlgorithms |= keys[i].KeyAlgorithm;
					}
					else
					{
						AddCertificateHostKeyAlgorithms(cert, ref sshCertificateKeyAlgorithms, ref rsaCertificateMinimumStrength);
					}
				}

				var certs = this.server.Certificates;
				for (int i = 0; i < certs.Count; i++)
				{
					// Leaf certificates of the server's certificate chains also advertise
					// certificate algorithms, matching the chain-key fallback in the host's
					// FindSigningKey.
					Rebex.Security.Certificates.Certificate cert = certs[i].LeafCertificate;
					if (cert != null)
					{
						AddCertificateHostKeyAlgorithms(cert, ref sshCertificateKeyAlgorithms, ref rsaCertificateMinimumStrength);
					}
				}

				return sshParameters.GetSignatureAlgorithms(sshHostKeyAlgorithms, sshCertificateKeyAlgorithms, rsaCertificateMinimumStrength);
			}

			static private void AddCertificateHostKeyAlgorithms(Rebex.Security.Certificates.Certificate cert, ref SshHostKeyAlgorithm sshCertificateKeyAlgorithms, ref int rsaCertificateMinimumStrength)
			{
				switch (cert.KeyAlgorithm)
				{
					case Rebex.Security.Certificates.KeyAlgorithm.RSA:
						sshCertificateKeyAlgorithms |= SshHostKeyAlgorithm.RSA;
						// Plain assignment, not a running minimum, so each RSA certificate
						// overwrites the previous value.
						rsaCertificateMinimumStrength = cert.GetKeySize();
						break;

					case Rebex.Security.Certificates.KeyAlgorithm.ECDsa:
						Rebex.Security.Cryptography.Pkcs.AlgorithmIdentifier algorithmId = cert.GetPublicKeyAlgorithmIdentifier();
						// The curve identifier picks the NIST P-256, P-384 or P-521 flag;
						// certificates on any other curve add nothing.
						switch (EllipticCurveHelper.GetCurveOid(algorithmId))
						{
							case "1.2.840.10045.3.1.7":
								sshCertificateKeyAlgorithms |= SshHostKeyAlgorithm.ECDsaNistP256;
								break;

							case "1.3.132.0.34":
								sshCertificateKeyAlgorithms |= SshHostKeyAlgorithm.ECDsaNistP384;
								break;

							case "1.3.132.0.35":
								sshCertificateKeyAlgorithms |= SshHostKeyAlgorithm.ECDsaNistP521;
								break;

							default:
								break;
						}

						break;

					case Rebex.Security.Certificates.KeyAlgorithm.DSA:
						sshCertificateKeyAlgorithms |= SshHostKeyAlgorithm.DSS;
						break;

					default:
						break;
				}
			}

			SshSigner SshImplPolicyCallback.GetSigner(string signatureAlgorithm)
			{
				// The signer is built around whatever key the lookup returns for this algorithm
				// name.
				SshPrivateKey key = FindSigningKey(signatureAlgorithm);
				return new HostKeySigner(key, signatureAlgorithm);
			}

			private SshPrivateKey FindSigningKey(string signatureAlgorithm)
			{
				switch (signatureAlgorithm)
				{
					// The three RSA signature families share one RSA key; they differ only in the
					// algorithm name the signer later uses.
					case "rsa-sha2-512":
						return this.sshHost.FindSigningKey(SshHostKeyAlgorithm.RSA);

					case "rsa-sha2-256":
					case "ssh-rsa-sha256@ssh.com":
						return this.sshHost.FindSigningKey(SshHostKeyAlgorithm.RSA);

					case "ssh-rsa":
						return this.sshHost.FindSigningKey(SshHostKeyAlgorithm.RSA);

					case "ssh-dss":
						return this.sshHost.FindSigningKey(SshHostKeyAlgorithm.DSS);

					// The x509v3 names add the Certificate flag, so only certificate-bearing keys
					// or chain keys are chosen.
					case "x509v3-sign-rsa-sha256@ssh.com":
					case "x509v3-rsa2048-sha256":
					case "x509v3-sign-rsa":
						return this.sshHost.FindSigningKey(SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate);

					case "x509v3-ecdsa-sha2-nistp256":
						return this.sshHost.FindSigningKey(SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate);

					case "x509v3-ecdsa-sha2-nistp384":
						return this.sshHost.FindSigningKey(SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate);

					case "x509v3-ecdsa-sha2-nistp521":
						return this.sshHost.FindSigningKey(SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate);

					case "x509v3-sign-dss":
						return this.sshHost.FindSigningKey(SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate);

					case "ssh-ed25519":
						return this.sshHost.FindSigningKey(SshHostKeyAlgorithm.ED25519);

					case "ecdsa-sha2-nistp256":
						return this.sshHost.FindSigningKey(SshHostKeyAlgorithm.ECDsaNistP256);

					case "ecdsa-sha2-nistp384":
						return this.sshHost.FindSigningKey(SshHostKeyAlgorithm.ECDsaNistP384);

					case "ecdsa-sha2-nistp521":
						return this.sshHost.FindSigningKey(SshHostKeyAlgorithm.ECDsaNistP521);

					case "ecdsa-sha2-1.3.132.0.10":
						return this.sshHost.FindSigningKey(SshHostKeyAlgorithm.ECDsaSecp256K1);

					// Unknown algorithm names return null.
					default:
						return null;
				}
			}

			SshSessionHandler SshSessionCallback.CreateSessionHandler(SshImpl sshImpl, EndPoint remoteEndPoint, string clientBanner, string serverBanner)
			{
				// Reads the ServerSession stored in the engine's Context by OnAccepted.
				ServerSession session = (ServerSession)sshImpl.Context;
				return new SshServerSessionHandler(this.server, this.sshHost, session, remoteEndPoint, clientBanner, serverBanner);
			}

			bool SshSessionCallback.StrictKeyExchange => this.sshHost.Parameters.UseStrictKeyExchange;

			SshImplPolicyCallback SshSessionCallback.GetPolicyCallback()
			{
				// One object serves as both the session callback and the policy callback.
				return this;
			}

			string[] SshImplPolicyCallback.GetSupportedServerPublicAuthentications()
			{
				var sshParameters = this.sshHost.Parameters;

				// The null argument asks for the full supported list, not one filtered by a
				// method.
				return sshParameters.GetSupportedServerPublicAuthentications(null);
			}

			PublicKeyHandler SshImplPolicyCallback.UnmarshalPublicKey(string keyAlgorithm, bool x509v3KeyFormat)
			{
				if (keyAlgorithm == null)
				{
					// A null key algorithm yields no handler.
					return null;
				}

				SshParameters sshParameters = this.sshHost.Parameters;
				return new PublicKeyHandler(keyAlgorithm, x509v3KeyFormat, sshParameters);
			}

			string[] SshImplPolicyCallback.SupportedCompressionAlgorithms(string cryptoAlgorithm)
			{
				var sshParameters = this.sshHost.Parameters;

				return sshParameters.GetSupportedCompressionAlgorithms(cryptoAlgorithm);
			}

			KeyPairExchange SshImplPolicyCallback.GetKeyPairExchange(string parentKeyAlgorithm)
			{
				return KeyPairExchange.Create(parentKeyAlgorithm);
			}

			string[] SshImplPolicyCallback.SupportedKeyPairExchangeAlgorithms(string userAuthenticationMethod)
			{
				var sshParameters = this.sshHost.Parameters;

				return sshParameters.GetSupportedKeyPairExchangeAlgorithms(userAuthenticationMethod);
			}

			Rebex.Security.Cryptography.HashingAlgorithm SshImplPolicyCallback.GetHashingAlgorithm(string keyExchangeAlgorithm)
			{
				// Maps each key-exchange name to the hash it uses; names not listed return null.
				switch (keyExchangeAlgorithm)
				{
					case "diffie-hellman-group1-sha1":
					case "diffie-hellman-group14-sha1":
					case "diffie-hellman-group-exchange-sha1":
						return new Rebex.Security.Cryptography.HashingAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1);

					case "ecdh-sha2-nistp256":
					case "ecdh-sha2-1.3.132.0.10":
					case "curve25519-sha256":
					case "curve25519-sha256@libssh.org":
					case "diffie-hellman-group-exchange-sha256":
					case "diffie-hellman-group14-sha256":
						return new Rebex.Security.Cryptography.HashingAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA256);

					case "ecdh-sha2-nistp384":
						return new Rebex.Security.Cryptography.HashingAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA384);

					case "ecdh-sha2-nistp521":
					case "diffie-hellman-group15-sha512":
					case "diffie-hellman-group16-sha512":
					case "diffie-hellman-group17-sha512":
					case "diffie-hellman-group18-sha512":
						return new Rebex.Security.Cryptography.HashingAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA512);

					default:
						return null;
				}
			}

			string[] SshImplPolicyCallback.SupportedCompressionAlgorithms()
			{
				SshParameters sshParameters = this.sshHost.Parameters;
				List<string> result = new List<string>();
				// "none" always comes first; "zlib" is offered only when compression is switched
				// on.
				result.Add("none");
				if (sshParameters.Compression)
				{
					result.Add("zlib");
				}

				return result.ToArray();
			}

			int? SshImplPolicyCallback.GetCompressionLevel(string algorithm)
			{
				// Only zlib has a level; any other algorithm gets null.
				if (algorithm != "zlib")
				{
					return null;
				}

				var sshParameters = this.sshHost.Parameters;
				return sshParameters.CompressionLevel;
			}

			string[] SshImplPolicyCallback.GetSupportedCryptoAlgorithms()
			{
				var sshParameters = this.sshHost.Parameters;

				return sshParameters.GetSupportedCryptoAlgorithms();
			}
		}
	}
}
