/*
 * Hosts SSH subsystem modules for a Server and tracks the connections it accepts. OnAccepted
 * reserves a connection key, builds an HCB connection configured from the server settings and
 * starts it. OnProtocolDisconnected later drops that key again, and all reads and writes of
 * m_sessions happen under _sync. Subsystem and tunneling requests are resolved by name against
 * modules registered through Add. The nested _SshModuleHost, handed to every connection, answers
 * algorithm queries from the current SshParameters, host keys and Diffie-Hellman cache, and
 * supplies zlib compressors.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Security.Cryptography;

using RebexHashingAlgorithm = Rebex.Security.Cryptography.HashingAlgorithm;
using RebexHashingAlgorithmId = Rebex.Security.Cryptography.HashingAlgorithmId;
using RebexHashingAlgorithmKeyMode = Rebex.Security.Cryptography.HashingAlgorithmKeyMode;
using RebexSignatureHashAlgorithm = Rebex.Security.Certificates.SignatureHashAlgorithm;

namespace Rebex.Net.Servers {
	#region USI: SSH server interface

	internal class USI : ServerModuleHost {
		/// <summary>
		/// Guards m_sessions and m_connectionCounter, which are touched by accept handling,
		/// disconnect handlers and session enumeration.
		/// </summary>
		private readonly object _sync;
		private readonly Server m_server;

		public USI(Server server)
			: base(server) {
			_sync = new object();
			m_server = server;
			// The server's runtime type is passed as the source type in the log calls below.
			m_type = m_server.GetType();
			m_sessionBufferSize = m_server.QC;
			m_sessions = new Dictionary<int, ServerSession>();
			m_sshParameters = new SshParameters();
			// One shared host object serves every connection created by CreateConnection.
			m_sshModuleHost = new _SshModuleHost(server, this);
			m_sshSubsystemModules = new Dictionary<string, SshSubsystemModule>();
		}

		protected internal override void Add(ServerModule module) {

			// Only SshSubsystemModule instances are accepted, so Remove can cast without checking
			// the type again.
			SshSubsystemModule ssh_md = module as SshSubsystemModule;
			if (ssh_md == null)
				throw new NotSupportedException("This module cannot be hosted as an SSH subsystem.");

			// Subsystem names are unique keys; the check runs before base.Add so a duplicate
			// leaves both registrations unchanged.
			if (m_sshSubsystemModules.ContainsKey(ssh_md.SubsystemName))
				throw new InvalidOperationException("Module of same kind is already bound.");

			m_sshSubsystemModules.Add(ssh_md.SubsystemName, ssh_md);

			base.Add(module);
		}

		protected internal override bool Remove(ServerModule module) {

			bool is_removed_from_base = base.Remove(module);

			// The local dictionary is updated only when the base actually held the module, so an
			// unknown module is ignored here too.
			if (is_removed_from_base)
				m_sshSubsystemModules.Remove(((SshSubsystemModule)module).SubsystemName);

			return is_removed_from_base;
		}

		internal override LVI WC(ServerUser user, KRI cObj, string name) {

			// A missing subsystem name is treated as a request for the module registered as
			// "shell".
			if (name == null)
				name = "shell";

			LVI chn = null;
			SshSubsystemModule md;
			if (m_sshSubsystemModules.TryGetValue(name, out md)) {
				var obj = new VVI(m_server, md, this, user);
				m_server.AC(LogLevel.Debug, m_type, cObj.PK,
					"Starting {0}({1}) subsystem.", md.GetType().Name, obj.NC
				);
				// The module may still decline by returning null, and that case is logged as a
				// rejection just like an unknown name.
				chn = md.B(obj);
			}
			if (chn == null) {
				m_server.AC(LogLevel.Debug, m_type, cObj.PK,
					"Rejected '{0}' subsystem.", name
				);
			}
			// Null means the subsystem request was rejected.
			return chn;
		}

		internal override bool ZC(ServerUser user, KRI cObj, string host, int port, Action<LVI> cb) {

			SshSubsystemModule md;
			// Tunneling needs a module registered under the name "tunneling" that is also a
			// TunnelingModule; any other module under that name is refused.
			if (!m_sshSubsystemModules.TryGetValue("tunneling", out md)
				|| !(md is TunnelingModule)) {

				m_server.AC(LogLevel.Debug, m_type, cObj.PK,
					"Rejected tunneling request to '{0}:{1}'. Tunneling not enabled.", host, port
				);

				return false;
			}

			// The id comes from VVI.PC and is used in the log line and passed to AVI.U.
			int id = VVI.PC();
			m_server.AC(LogLevel.Debug, m_type, cObj.PK,
				"Starting {0}({1}) subsystem.", md.GetType().Name, id
			);

			return AVI.U(m_server, user, cObj, id, host, port, cb);
		}

		internal override void FC() {
			// BC returns a copy taken under the lock, so entries can be removed while this loop
			// closes sessions; null entries are keys still reserved for a connection being set up.
			foreach (var md in BC()) {
				if (md != null)
					md.Close();
			}
		}

		protected internal override void OnAccepted(Socket socket) {

			// Stays -1 if setup fails before a key is reserved; removing -1 in the catch is then a
			// no-op.
			int pk = -1;
			EndPoint endPoint;
			KRI conn;

			try {

				endPoint = socket.RemoteEndPoint;
				m_server.AC(LogLevel.Debug, "Accepted connection from {0}.", endPoint);

				var eea = new ConnectingEventArgs(endPoint);
				// Handlers may clear Accept to refuse the peer; no key has been reserved yet at
				// that point.
				m_server.EC(eea);

				// connection rejected
				if (!eea.Accept) {
					m_server.AC(LogLevel.Debug, "Rejecting connection from {0}.", endPoint);
					socket.Close();
					return;
				}
				
				// generate new PK for incoming connection
				lock (_sync) {
					do {
						// Keys wrap within 20 bits: after 0xFFFFF the next value is (0x100000 &
						// 0xFFFFF) = 0, and any value still in use is skipped, so 0 taken leads to
						// 1.
						m_connectionCounter = (m_connectionCounter + 1) & 0xFFFFF;
					} while (m_sessions.ContainsKey(m_connectionCounter));
					pk = m_connectionCounter;
					// A null placeholder reserves the key so a concurrent accept cannot pick it
					// while the connection is built outside the lock.
					m_sessions.Add(pk, null);
				}

				conn = CreateConnection(socket, pk);

				if (conn == null) {
					throw new NotSupportedException("Unsupported protocol.");
				}

				// store pending session for later use
				lock (_sync) {
					// The placeholder becomes a real session only once the connection object
					// exists.
					m_sessions[pk] = new ServerSession(conn);
				}

			} catch (Exception e) {

				m_server.AC(LogLevel.Info, "Error while initializing session: {0}", e);

				// clean after immediate close-after-accept
				lock (_sync) {
					// Releases the reserved key so a failed accept leaves no entry behind.
					m_sessions.Remove(pk);
				}

				return;
			}

			try {
				m_server.AC(LogLevel.Info, m_type, pk, "Started on connection from {0}.", endPoint);

				// now close session on disconnect
				conn.DK = m_server.LogWriter;
				// The disconnect handler is attached before YK runs, so it is in place for
				// anything that happens from the start of the connection onward.
				conn.XK += OnProtocolDisconnected;

				conn.YK();

			} catch (Exception e) {

				// clean after exception during negotiation
				lock (_sync) {
					// A failure while the connection is starting also frees its key, as the
					// disconnect handler would.
					m_sessions.Remove(pk);
				}

				var se = e as SocketException;
				// Non-socket exceptions get code 0, which matches neither check below and is
				// reported through YC.
				int socketErrorCode = (se == null) ? 0 : LGB.U(se);

				// A reset or abort by the peer is logged at Info as a client abort rather than
				// reported as an error.
				if (socketErrorCode == (int)SocketError.ConnectionReset
					|| socketErrorCode == (int)SocketError.ConnectionAborted) {

					m_server.AC(LogLevel.Info, m_type, pk,
						"Connection from {0} aborted by client before negotiation.", endPoint);

				} else {
					m_server.YC(pk, m_type, e);
				}
			}
		}

		void OnProtocolDisconnected(object sender, WVI<Exception> args) {
			// The sender is the connection whose XK event fired; its PK is the key reserved in
			// OnAccepted.
			var commObj = (KRI)sender;
			int pk = commObj.PK;

			lock (_sync) {
				m_sessions.Remove(pk);
			}

			// A non-null C carries the exception that ended the connection and is reported before
			// the close is logged.
			if (args.C != null) {
				m_server.YC(pk, m_type, args.C);
			}

			var endPoint = commObj.LK;
			m_server.AC(LogLevel.Info, m_type, pk, "Closed connection from {0}.", endPoint);

			var eea = new DisconnectedEventArgs(endPoint);
			// Subscribers get the remote endpoint taken from the connection's LK.
			m_server.OC(eea);
		}

		KRI CreateConnection(Socket socket, int pk) {
			// The connection receives the shared module host, through which it reaches the
			// _SshModuleHost members below.
			var conn = new HCB(socket, m_type, m_sessionBufferSize, pk, m_sshModuleHost);
			conn.PB = m_server.Settings.Banner;
			conn.NB = m_server.Settings.MaxAuthenticationAttempts;
			conn.MI = m_server.Settings.MaxSessionTransferredBytes;
			conn.PI = m_server.Settings.MaxSessionDuration;
			return conn;
		}

		private SshPrivateKey FindHostKey(SshHostKeyAlgorithm ha) {

			// Worked case: RSA|Certificate gives isCert true and ha becomes RSA, so only keys
			// carrying an RSA certificate can match.
			bool isCert = (ha & SshHostKeyAlgorithm.Certificate) == SshHostKeyAlgorithm.Certificate;

			// the certificate flag only selects between keys and certificates
			ha &= ~SshHostKeyAlgorithm.Certificate;

			// search for key
			foreach (var key in m_server.Keys) {

				var cert = key.Certificate;
				if (cert == null) {

					// ssh key
					if (isCert || key.KeyAlgorithm != ha) {
						continue;
					}

					return key;

				} else {
					// ssh certificate

					if (!isCert) {
						continue;
					}

					// certificate over key
					switch (cert.KeyAlgorithm) {
						case Rebex.Security.Certificates.KeyAlgorithm.RSA:
							if (ha == SshHostKeyAlgorithm.RSA) {
								return key;
							}
							break;
						case Rebex.Security.Certificates.KeyAlgorithm.DSA:
							if (ha == SshHostKeyAlgorithm.DSS) {
								return key;
							}
							break;
					}
				}
			}

			return null;
		}
		
		#region internal members
		/// <summary>
		/// Diffie-Hellman parameters cache.
		/// </summary>
		internal DiffieHellmanParametersCache EC {
			get {
				return m_DiffieHellmanParametersCache;
			}
			set {
				// Assigning null restores a fresh default cache, so the getter does not return
				// null after any assignment.
				m_DiffieHellmanParametersCache = value ?? new DiffieHellmanParametersCache();
			}
		}

		/// <summary>
		/// Server SSH parameters.
		/// </summary>
		internal SshParameters OC {
			get {
				return m_sshParameters;
			}
			set {
				// Assigning null restores default SshParameters, so readers such as _SshModuleHost
				// need no null check after any assignment.
				m_sshParameters = value ?? new SshParameters();
			}
		}
		#endregion

		/// <summary>
		/// Copies the values under the lock so callers can iterate while sessions come and go; the
		/// copy may include null placeholders for connections still being set up.
		/// </summary>
		internal override IEnumerable<ServerSession> BC() {
			var sessions = new List<ServerSession>();
			lock (_sync) {
				foreach (var session in m_sessions.Values) {
					sessions.Add(session);
				}
			}
			return sessions;
		}

		/// <summary>
		/// Returns null both for an unknown key and for a key that is still only reserved.
		/// </summary>
		internal override ServerSession XC(int pk) {
			lock (_sync) {
				ServerSession session;
				if (m_sessions.TryGetValue(pk, out session)) {
					return session;
				}
				return null;
			}
		}

		#region private members
		private readonly Type m_type;
		private readonly int m_sessionBufferSize;
		/// <summary>
		/// Last key issued by OnAccepted; read and written only under _sync.
		/// </summary>
		private int m_connectionCounter;
		private SshParameters m_sshParameters;
		private DiffieHellmanParametersCache m_DiffieHellmanParametersCache;
		/// <summary>
		/// Maps connection key to session; a null value marks a key reserved by OnAccepted whose
		/// connection is not yet stored.
		/// </summary>
		private readonly Dictionary<int, ServerSession> m_sessions;
		private readonly _SshModuleHost m_sshModuleHost;
		private readonly Dictionary<string, SshSubsystemModule> m_sshSubsystemModules;
		#endregion

		/// <summary>
		/// Implements both KSI and ISI, and KSI.I returns this same object as the ISI.
		/// </summary>
		private class _SshModuleHost : KSI, ISI {
			private readonly Server _server;
			private readonly USI _parent;

			public _SshModuleHost(Server server, USI parent) {
				_server = server;
				_parent = parent;
			}

			bool ISI.N(int g, out DiffieHellmanParameters dh) {
				var p = _parent.OC;
				// Example: with a minimum of 2048, a request for 1024 returns false and default
				// parameters; otherwise the cache supplies the group for the requested size.
				if (g < p.MinimumDiffieHellmanKeySize) {
					dh = default(DiffieHellmanParameters);
					return false;
				}
				dh = _parent.EC.GetDiffieHellmanParameters(g);
				return true;
			}

			int[] ISI.M() {
				return _parent.EC.GetSupportedKeySizes(
					_parent.OC.MinimumDiffieHellmanKeySize
				);
			}

			string[] ISI.Q() {
				var p = _parent.OC;
				var mask = SshHostKeyAlgorithm.None;
				var certMask = SshHostKeyAlgorithm.None;
				// Plain keys add their own algorithm to mask, while keys with RSA or DSA
				// certificates add to certMask, so both kinds are passed separately to GC.
				foreach (var key in _server.Keys) {

					var cert = key.Certificate;
					if (cert == null) {

						mask |= key.KeyAlgorithm;

					} else {
						switch (cert.KeyAlgorithm) {
							case Rebex.Security.Certificates.KeyAlgorithm.RSA:
								certMask |= SshHostKeyAlgorithm.RSA;
								break;
							case Rebex.Security.Certificates.KeyAlgorithm.DSA:
								certMask |= SshHostKeyAlgorithm.DSS;
								break;
						}
					}
				}
				bool includeCertificates = true;
				return p.GC(includeCertificates, mask, certMask);
			}

			SshPrivateKey ISI.L(string algorithm, out RebexSignatureHashAlgorithm sha) {
				// Each name selects the signature hash and the host-key lookup; an unknown name
				// yields Unsupported and null, and a known name can still yield null when no
				// matching key exists.
				switch (algorithm) {
					case "ssh-rsa-sha256@ssh.com":
						sha = RebexSignatureHashAlgorithm.SHA256;
						return _parent.FindHostKey(SshHostKeyAlgorithm.RSA);
					case "ssh-rsa":
						sha = RebexSignatureHashAlgorithm.SHA1;
						return _parent.FindHostKey(SshHostKeyAlgorithm.RSA);
					case "ssh-dss":
						sha = RebexSignatureHashAlgorithm.SHA1;
						return _parent.FindHostKey(SshHostKeyAlgorithm.DSS);
					case "x509v3-sign-rsa-sha256@ssh.com":
						sha = RebexSignatureHashAlgorithm.SHA256;
						return _parent.FindHostKey(SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate);
					case "x509v3-sign-rsa":
						sha = RebexSignatureHashAlgorithm.SHA1;
						return _parent.FindHostKey(SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate);
					case "x509v3-sign-dss":
						sha = RebexSignatureHashAlgorithm.SHA1;
						return _parent.FindHostKey(SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate);
					case "ssh-ed25519":
						sha = RebexSignatureHashAlgorithm.SHA512;
						return _parent.FindHostKey(SshHostKeyAlgorithm.ED25519);
					case "ecdsa-sha2-nistp256":
						sha = RebexSignatureHashAlgorithm.SHA256;
						return _parent.FindHostKey(SshHostKeyAlgorithm.ECDsaNistP256);
					case "ecdsa-sha2-nistp384":
						sha = RebexSignatureHashAlgorithm.SHA384;
						return _parent.FindHostKey(SshHostKeyAlgorithm.ECDsaNistP384);
					case "ecdsa-sha2-nistp521":
						sha = RebexSignatureHashAlgorithm.SHA512;
						return _parent.FindHostKey(SshHostKeyAlgorithm.ECDsaNistP521);
				}
				sha = RebexSignatureHashAlgorithm.Unsupported;
				return null;
			}

			OAI KSI.B(KRI commObj) {

				// A new AAI is created for each call, bound to the given connection.
				return new AAI(_server, _parent, commObj);
			}

			ISI KSI.I() {
				return this;
			}

			string[] ISI.D() {

				var p = _parent.OC;
				// The configured list, when present, decides both the final set and its order.
				var algs = p.GetEncryptionAlgorithms();
				var l = new List<string>();

				// Candidates are collected CTR first, then CBC, then RC4, each gated by both the
				// mode flags and the algorithm flags.
				if ((p.EncryptionModes & SshEncryptionMode.CTR) != 0) {

					if ((p.EncryptionAlgorithms & SshEncryptionAlgorithm.AES) != 0) {
						l.AddRange(new[] { "aes256-ctr", "aes192-ctr", "aes128-ctr" });
					}
					if ((p.EncryptionAlgorithms & SshEncryptionAlgorithm.TripleDES) != 0) {
						l.AddRange(new[] { "3des-ctr" });
					}
					if ((p.EncryptionAlgorithms & SshEncryptionAlgorithm.Twofish) != 0) {
						l.AddRange(new[] { "twofish256-ctr", "twofish192-ctr", "twofish128-ctr" });
					}
					if ((p.EncryptionAlgorithms & SshEncryptionAlgorithm.Blowfish) != 0) {
						l.AddRange(new[] { "blowfish-ctr" });
					}
				}

				if ((p.EncryptionModes & SshEncryptionMode.CBC) != 0) {

					if ((p.EncryptionAlgorithms & SshEncryptionAlgorithm.AES) != 0) {
						l.AddRange(new[] { "aes256-cbc", "aes192-cbc", "aes128-cbc" });
					}
					if ((p.EncryptionAlgorithms & SshEncryptionAlgorithm.TripleDES) != 0) {
						l.AddRange(new[] { "3des-cbc" });
					}
					if ((p.EncryptionAlgorithms & SshEncryptionAlgorithm.Twofish) != 0) {
						l.AddRange(new[] { "twofish256-cbc", "twofish192-cbc", "twofish128-cbc", "twofish-cbc" });
					}
					if ((p.EncryptionAlgorithms & SshEncryptionAlgorithm.Blowfish) != 0) {
						l.AddRange(new[] { "blowfish-cbc" });
					}
				}

				if ((p.EncryptionAlgorithms & SshEncryptionAlgorithm.RC4) != 0) {
					l.AddRange(new[] { "arcfour256", "arcfour128" });

					// Plain "arcfour" is a candidate only when the configured list names it
					// explicitly.
					if (algs != null && Array.IndexOf(algs, "arcfour") >= 0) {
						l.Add("arcfour");
					}
				}

				// keep only the configured algorithms that are supported, in configured order
				if (algs != null) {
					// Example: configured {"aes128-cbc","aes256-ctr","foo"} with AES in both modes
					// gives {"aes128-cbc","aes256-ctr"}; names not built above are dropped.
					var aux = new List<string>();
					foreach (var alg in algs) {
						if (l.Contains(alg)) {
							aux.Add(alg);
						}
					}
					l = aux;
				}

				return l.ToArray();
			}

			Rebex.Security.Cryptography.IGB ISI.O(string transform, bool encrypt) {

				if (transform == null) {
					return null;
				}

				return new Rebex.Security.Cryptography.IGB(transform, encrypt);
			}

			string[] ISI.A() {

				var p = _parent.OC;

				return p.HC(false);
			}

			RebexHashingAlgorithm ISI.J(string algorithm, out int kl) {

				RebexHashingAlgorithmId alg;
				switch (algorithm) {
					// kl is the HMAC key length in bytes and equals the digest size of the chosen
					// hash, for example 32 for SHA-256; unknown names give 0 and null.
					case "hmac-sha1": kl = 20; alg = RebexHashingAlgorithmId.SHA1; break;
					case "hmac-md5": kl = 16; alg = RebexHashingAlgorithmId.MD5; break;
					case "hmac-sha2-256": kl = 32; alg = RebexHashingAlgorithmId.SHA256; break;
					case "hmac-sha2-512": kl = 64; alg = RebexHashingAlgorithmId.SHA512; break;
					default:
						kl = 0;
						return null;
				}
				var hash = new RebexHashingAlgorithm(alg);
				hash.KeyMode = RebexHashingAlgorithmKeyMode.HMAC;
				return hash;
			}

			string[] ISI.T() {

				var p = _parent.OC;

				const bool extended_mode_enabled = false;
				return p.ZC(extended_mode_enabled);
			}

			RebexHashingAlgorithm ISI.Z(string algorithm) {

				RebexHashingAlgorithmId alg;
				switch (algorithm) {
					// Each key exchange name maps to the hash it uses; unknown names return null.
					case "diffie-hellman-group-exchange-sha1":
					case "diffie-hellman-group1-sha1":
					case "diffie-hellman-group14-sha1":
						alg = RebexHashingAlgorithmId.SHA1;
						break;

					case "diffie-hellman-group-exchange-sha256":
					case "ecdh-sha2-nistp256":
					case "curve25519-sha256@libssh.org":
						alg = RebexHashingAlgorithmId.SHA256;
						break;

					case "ecdh-sha2-nistp384":
						alg = RebexHashingAlgorithmId.SHA384;
						break;

					case "ecdh-sha2-nistp521":
						alg = RebexHashingAlgorithmId.SHA512;
						break;

					default:
						return null;
				}

				return new RebexHashingAlgorithm(alg);
			}

			string[] ISI.V() {

				var p = _parent.OC;
				var l = new List<string>();
				// "none" is offered first in every case; "zlib" is appended only when Compression
				// is enabled.
				l.Add("none");

				if (p.Compression) {
					l.Add("zlib");
				}

				return l.ToArray();
			}

			BSI ISI.R(string algorithm, bool encrypt) {

				if (algorithm != "zlib") {
					return null;
				}

				// Level 5 is handed to the deflater created in N; a new _Zlib is built for each
				// call, so instances share no state.
				const int compressIdx = 5;
				return new _Zlib(compressIdx);
			}

			private class _Zlib : BSI {
				private readonly KZ m_input;
				private readonly int m_level;
				private Rebex.IO.Compression.N m_deflater;
				private Rebex.IO.Compression.Q m_inflater;
				/// <summary>
				/// Starts false and becomes true once the first Z or N call on this instance has
				/// handled the two header bytes.
				/// </summary>
				private bool m_headerPending;

				public _Zlib(int level) {
					m_input = new KZ();
					m_level = level;
				}

				public KZ Z(KZ payload) {

					if (m_inflater == null) {
						m_inflater = new Rebex.IO.Compression.Q();
					}

					// strip payload header
					if (!m_headerPending) {
						payload.KC();
						payload.KC();
						m_headerPending = true;
					}

					m_input.L();
					// NoFlush is used when feeding input; output is drained by the loop below.
					m_inflater.LB(payload.J(), payload.O, payload.D - payload.O, Rebex.IO.Compression.D.NoFlush);
					while (true) {

						int count = m_inflater.DB(m_input.J(), m_input.O, m_input.A - m_input.O);
						m_input.O += count;

						// Once the inflater wants more input, the packet is fully decoded; the
						// same m_input instance is returned on every call, so the caller must
						// consume it before calling Z again.
						if (m_inflater.QB == Rebex.IO.Compression.O.NeedsInput) {
							m_input.O = 0;
							return m_input;
						}

						// increase capacity when fast data come
						m_input.XC(m_input.A + 4096);
					}
				}

				public void N(UZ data, KZ payload) {

					if (m_deflater == null) {
						m_deflater = new Rebex.IO.Compression.N(m_level);
					}

					// write payload header
					if (!m_headerPending) {
						payload.WC(0x78);
						payload.WC(0x9C);
						m_headerPending = true;
					}

					// reset local payload
					m_input.L();

					// copy data into local buffer
					data.UI(m_input);

					// deflate to payload
					m_deflater.LB(m_input.J(), 0, m_input.D, Rebex.IO.Compression.D.PartialFlush);
					while (true) {

						int count = m_deflater.DB(payload.J(), payload.O, payload.A - payload.O);
						payload.O += count;

						if (m_deflater.QB == Rebex.IO.Compression.O.NeedsInput) {
							break;
						}

						// increase capacity when fast data come
						payload.XC(payload.A + 4096);
					}
				}
			}
		}
	}
	#endregion
}
