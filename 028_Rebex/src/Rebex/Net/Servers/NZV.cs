/*
 * Hosts SSH subsystem modules for a server: it accepts sockets, reserves a session id, builds the
 * SSH protocol object and tracks each session until its protocol reports closure. Subsystem and
 * tunneling requests are routed by name to registered modules, each subsystem getting an FZV
 * context. KeyExchangeParameters answers the protocol's negotiation queries from the current
 * SshParameters, the server's keys and the Diffie-Hellman cache, and supplies host-key signers,
 * MAC and hash objects, zlib compression and per-session PCV objects. The sessions dictionary is
 * read and written only under syncRoot.
 */
using System.Collections.Generic;
using Rebex.Security.Cryptography;
using Rebex.IO;
using Rebex.Net.Protocols;
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Certificates;
using Rebex.IO.Compression;
using System;
using System.Net.Sockets;
using System.Net;
using Rebex.Net.Servers.Core;

namespace Rebex.Net.Servers
{
	internal class NZV : ServerModuleHost
	{
		/// <summary>
		/// Pairs a host key with the negotiated signature algorithm name: C gives the public key
		/// blob, D signs data with that algorithm.
		/// </summary>
		private class HostKeySigner : PKV
		{
			private readonly SshPrivateKey key;
			private readonly string algorithm;

			public HostKeySigner(SshPrivateKey key, string algorithm)
			{
				this.key = key;
				this.algorithm = algorithm;
			}

			public byte[] C()
			{
				return ((SshPublicKey)key).GetPublicKey();
			}

			public byte[] D(byte[] data)
			{
				return key.CI(data, algorithm, false);
			}
		}

		/// <summary>
		/// One instance serves every connection of this host; it reads host.FI on each query, so a
		/// replaced SshParameters affects only negotiations that start afterwards.
		/// </summary>
		private class KeyExchangeParameters : CKV, TKV
		{
			/// <summary>
			/// Streams zlib data across packets: the deflater and inflater are created lazily and
			/// kept, so history carries from one packet to the next.
			/// </summary>
			private class ZlibCompression : DKV
			{
				private readonly RH buffer;
				private readonly int level;
				private RI deflater;
				private QI inflater;
				private bool headerProcessed;

				public ZlibCompression(int level)
				{
					buffer = new RH();
					this.level = level;
				}

				public RH L(RH input)
				{
					if (inflater == null)
					{
						inflater = new QI();
					}
					// The two-byte stream header comes only before the first packet, so it is
					// skipped once and later packets are fed straight to the inflater.
					if (!headerProcessed)
					{
						input.CI();
						input.CI();
						headerProcessed = true;
					}
					buffer.Q();
					inflater.RV(input.HI(), input.II, input.GI - input.II, IJ.None);
					// Drains the inflater into the shared buffer, asking for 4096 more room each
					// time it is not Done; the buffer is rewound to 0 before returning so the
					// caller reads from the start.
					while (true)
					{
						int num = inflater.AV(buffer.HI(), buffer.II, buffer.JI - buffer.II);
						buffer.II += num;
						if (inflater.FV == JJ.Done)
						{
							break;
						}
						buffer.UI(buffer.JI + 4096);
					}
					buffer.II = 0;
					return buffer;
				}

				public void B(OH source, RH output)
				{
					if (deflater == null)
					{
						deflater = new RI(level);
					}
					if (!headerProcessed)
					{
						output.LI(120);
						output.LI(156);
						headerProcessed = true;
					}
					buffer.Q();
					source.HH(buffer);
					// Flush mode makes the deflater emit all pending output for this packet, so
					// the peer can decompress it without waiting for more data.
					deflater.RV(buffer.HI(), 0, buffer.GI, IJ.Flush);
					while (true)
					{
						int num = deflater.AV(output.HI(), output.II, output.JI - output.II);
						output.II += num;
						if (deflater.FV == JJ.Done)
						{
							break;
						}
						output.UI(output.JI + 4096);
					}
				}
			}

			private readonly Server server;

			private readonly NZV host;

			public KeyExchangeParameters(Server server, NZV host)
			{
				this.server = server;
				this.host = host;
			}

			/// <summary>
			/// Rejects group sizes below the configured minimum; for example, with a minimum of
			/// 2048, a request for 1024 returns false with default parameters.
			/// </summary>
			bool TKV.U(int keySize, out DiffieHellmanParameters dhParameters)
			{
				SshParameters parameters = host.FI;
				if (keySize < parameters.MinimumDiffieHellmanKeySize)
				{
					dhParameters = default(DiffieHellmanParameters);
					return false;
				}
				dhParameters = host.OI.GetDiffieHellmanParameters(keySize);
				return true;
			}

			int[] TKV.L()
			{
				return host.OI.GetSupportedKeySizes(host.FI.MinimumDiffieHellmanKeySize);
			}

			/// <summary>
			/// Collects host-key algorithms as flags: uncertified keys add their own algorithm,
			/// certified keys add DSS or RSA only by certificate type, and certificates of other
			/// types add nothing.
			/// </summary>
			string[] TKV.B()
			{
				SshParameters parameters = host.FI;
				SshHostKeyAlgorithm plainAlgorithms = 0;
				SshHostKeyAlgorithm certificateAlgorithms = 0;
				foreach (SshPrivateKey key in server.Keys)
				{
					Certificate certificate = key.Certificate;
					if (certificate == null)
					{
						plainAlgorithms |= ((SshPublicKey)key).KeyAlgorithm;
					}
					else
					{
						switch (certificate.KeyAlgorithm)
						{
						case KeyAlgorithm.DSA:
							certificateAlgorithms |= SshHostKeyAlgorithm.DSS;
							break;
						case KeyAlgorithm.RSA:
							certificateAlgorithms |= SshHostKeyAlgorithm.RSA;
							break;
						}
					}
				}
				return parameters.JJ(false, plainAlgorithms, certificateAlgorithms);
			}

			PKV TKV.M(string algorithm)
			{
				SshPrivateKey privateKey = FindHostKey(algorithm);
				return new HostKeySigner(privateKey, algorithm);
			}

			/// <summary>
			/// Maps a signature algorithm name to the host-key kind it needs; the x509v3 names also
			/// require a certificate, and unknown or null names give null.
			/// </summary>
			private SshPrivateKey FindHostKey(string algorithm)
			{
				if (algorithm != null)
				{
					switch (algorithm)
					{
					case "rsa-sha2-512":
						return host.FindPrivateKey(SshHostKeyAlgorithm.RSA);
					case "rsa-sha2-256":
					case "ssh-rsa-sha256@ssh.com":
						return host.FindPrivateKey(SshHostKeyAlgorithm.RSA);
					case "ssh-rsa":
						return host.FindPrivateKey(SshHostKeyAlgorithm.RSA);
					case "ssh-dss":
						return host.FindPrivateKey(SshHostKeyAlgorithm.DSS);
					case "x509v3-sign-rsa-sha256@ssh.com":
						return host.FindPrivateKey(SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.WithCertificate);
					case "x509v3-sign-rsa":
						return host.FindPrivateKey(SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.WithCertificate);
					case "x509v3-sign-dss":
						return host.FindPrivateKey(SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.WithCertificate);
					case "ssh-ed25519":
						return host.FindPrivateKey(SshHostKeyAlgorithm.ED25519);
					case "ecdsa-sha2-nistp256":
						return host.FindPrivateKey(SshHostKeyAlgorithm.ECDsaNistP256);
					case "ecdsa-sha2-nistp384":
						return host.FindPrivateKey(SshHostKeyAlgorithm.ECDsaNistP384);
					case "ecdsa-sha2-nistp521":
						return host.FindPrivateKey(SshHostKeyAlgorithm.ECDsaNistP521);
					}
				}
				return null;
			}

			HCV CKV.VI(HKV protocol)
			{
				ServerSession serverSession = (ServerSession)protocol.Context;
				return new PCV(server, host, serverSession);
			}

			TKV CKV.HI()
			{
				return this;
			}

			/// <summary>
			/// Builds the cipher list CTR before CBC, and within each mode AES, TripleDES, Twofish,
			/// Blowfish, then RC4. Plain "arcfour" is offered only when named explicitly in the
			/// configured list.
			/// </summary>
			string[] TKV.N()
			{
				SshParameters parameters = host.FI;
				string[] encryptionAlgorithms = parameters.GetEncryptionAlgorithms();
				List<string> list = new List<string>();
				if ((parameters.EncryptionModes & SshEncryptionMode.CTR) != 0)
				{
					if ((parameters.EncryptionAlgorithms & SshEncryptionAlgorithm.AES) != 0)
					{
						list.Add("aes256-ctr");
						list.Add("aes192-ctr");
						list.Add("aes128-ctr");
					}
					if ((parameters.EncryptionAlgorithms & SshEncryptionAlgorithm.TripleDES) != 0)
					{
						list.Add("3des-ctr");
					}
					if ((parameters.EncryptionAlgorithms & SshEncryptionAlgorithm.Twofish) != 0)
					{
						list.Add("twofish256-ctr");
						list.Add("twofish192-ctr");
						list.Add("twofish128-ctr");
					}
					if ((parameters.EncryptionAlgorithms & SshEncryptionAlgorithm.Blowfish) != 0)
					{
						list.Add("blowfish-ctr");
					}
				}
				if ((parameters.EncryptionModes & SshEncryptionMode.CBC) != 0)
				{
					if ((parameters.EncryptionAlgorithms & SshEncryptionAlgorithm.AES) != 0)
					{
						list.Add("aes256-cbc");
						list.Add("aes192-cbc");
						list.Add("aes128-cbc");
					}
					if ((parameters.EncryptionAlgorithms & SshEncryptionAlgorithm.TripleDES) != 0)
					{
						list.Add("3des-cbc");
					}
					if ((parameters.EncryptionAlgorithms & SshEncryptionAlgorithm.Twofish) != 0)
					{
						list.Add("twofish256-cbc");
						list.Add("twofish192-cbc");
						list.Add("twofish128-cbc");
						list.Add("twofish-cbc");
					}
					if ((parameters.EncryptionAlgorithms & SshEncryptionAlgorithm.Blowfish) != 0)
					{
						list.Add("blowfish-cbc");
					}
				}
				if ((parameters.EncryptionAlgorithms & SshEncryptionAlgorithm.RC4) != 0)
				{
					list.Add("arcfour256");
					list.Add("arcfour128");
					if (encryptionAlgorithms != null && Array.IndexOf(encryptionAlgorithms, "arcfour") >= 0)
					{
						list.Add("arcfour");
					}
				}
				// A configured list acts as filter and order: only ciphers already enabled above
				// survive, in the configured order. With configured {"aes128-cbc","aes256-ctr"}
				// and both modes enabled, the result is exactly that, in that order.
				if (encryptionAlgorithms != null)
				{
					List<string> list2 = new List<string>();
					string[] array = encryptionAlgorithms;
					foreach (string item in array)
					{
						if (list.Contains(item))
						{
							list2.Add(item);
						}
					}
					list = list2;
				}
				return list.ToArray();
			}

			YQV TKV.O(string algorithm, bool forServer)
			{
				if (algorithm == null)
				{
					return null;
				}
				return new YQV(algorithm, forServer);
			}

			string[] TKV.Q()
			{
				SshParameters parameters = host.FI;
				return parameters.OI(false);
			}

			/// <summary>
			/// keySize equals the hash output length in bytes: 20 for SHA-1, 16 for MD5, 32 for
			/// SHA-256, 64 for SHA-512. Unknown or null names give null with keySize 0.
			/// </summary>
			HashingAlgorithm TKV.GI(string algorithm, out int keySize)
			{
				HashingAlgorithmId alg;
				if (algorithm != null)
				{
					switch (algorithm)
					{
					case "hmac-sha1":
						keySize = 20;
						alg = HashingAlgorithmId.SHA1;
						break;
					case "hmac-md5":
						keySize = 16;
						alg = HashingAlgorithmId.MD5;
						break;
					case "hmac-sha2-256":
						keySize = 32;
						alg = HashingAlgorithmId.SHA256;
						break;
					case "hmac-sha2-512":
						keySize = 64;
						alg = HashingAlgorithmId.SHA512;
						break;
					default:
						keySize = 0;
						return null;
					}
					HashingAlgorithm hashingAlgorithm = new HashingAlgorithm(alg);
					hashingAlgorithm.KeyMode = HashingAlgorithmKeyMode.HMAC;
					return hashingAlgorithm;
				}
				keySize = 0;
				return null;
			}

			string[] TKV.C()
			{
				SshParameters parameters = host.FI;
				return parameters.GJ(false);
			}

			/// <summary>
			/// Picks the exchange hash for each key exchange method by its suffix or curve size;
			/// unknown names give null.
			/// </summary>
			HashingAlgorithm TKV.D(string algorithm)
			{
				HashingAlgorithmId alg;
				if (algorithm != null)
				{
					switch (algorithm)
					{
					case "diffie-hellman-group1-sha1":
					case "diffie-hellman-group14-sha1":
					case "diffie-hellman-group-exchange-sha1":
						alg = HashingAlgorithmId.SHA1;
						break;
					case "ecdh-sha2-nistp256":
					case "curve25519-sha256@libssh.org":
					case "diffie-hellman-group-exchange-sha256":
					case "diffie-hellman-group14-sha256":
						alg = HashingAlgorithmId.SHA256;
						break;
					case "ecdh-sha2-nistp384":
						alg = HashingAlgorithmId.SHA384;
						break;
					case "ecdh-sha2-nistp521":
					case "diffie-hellman-group15-sha512":
					case "diffie-hellman-group16-sha512":
					case "diffie-hellman-group17-sha512":
					case "diffie-hellman-group18-sha512":
						alg = HashingAlgorithmId.SHA512;
						break;
					default:
						return null;
					}
					return new HashingAlgorithm(alg);
				}
				return null;
			}

			/// <summary>
			/// "none" is always offered first; "zlib" follows only when compression is enabled.
			/// </summary>
			string[] TKV.II()
			{
				SshParameters parameters = host.FI;
				List<string> list = new List<string>();
				list.Add("none");
				if (parameters.Compression)
				{
					list.Add("zlib");
				}
				return list.ToArray();
			}

			DKV TKV.JI(string algorithm)
			{
				if (algorithm != "zlib")
				{
					return null;
				}
				SshParameters parameters = host.FI;
				return new ZlibCompression(parameters.CompressionLevel);
			}
		}

		/// <summary>
		/// Guards sessions and lastSessionId, which are used from accept handling and from
		/// protocol-closed callbacks.
		/// </summary>
		private readonly object syncRoot;

		private readonly Server server;

		private readonly Type serverType;

		private readonly int serverOptions;

		private int lastSessionId;

		private SshParameters sshParameters;

		private DiffieHellmanParametersCache dhCache;

		private readonly Dictionary<int, ServerSession> sessions;

		private readonly KeyExchangeParameters keyExchangeParameters;

		private readonly Dictionary<string, SshSubsystemModule> subsystems;

		/// <summary>
		/// The WithCertificate flag is split off the requested algorithm: without it only
		/// uncertified keys of that algorithm match, with it only certified DSA or RSA keys. The
		/// first match in server.Keys wins; no match gives null.
		/// </summary>
		private SshPrivateKey FindPrivateKey(SshHostKeyAlgorithm algorithm)
		{
			bool withCertificate = (algorithm & SshHostKeyAlgorithm.WithCertificate) == SshHostKeyAlgorithm.WithCertificate;
			algorithm &= ~SshHostKeyAlgorithm.WithCertificate;
			foreach (SshPrivateKey key in server.Keys)
			{
				Certificate certificate = key.Certificate;
				if (certificate == null)
				{
					if (!withCertificate && ((SshPublicKey)key).KeyAlgorithm == algorithm)
					{
						return key;
					}
					continue;
				}
				if (!withCertificate)
				{
					continue;
				}
				switch (certificate.KeyAlgorithm)
				{
				case KeyAlgorithm.DSA:
					if (algorithm == SshHostKeyAlgorithm.DSS)
					{
						return key;
					}
					break;
				case KeyAlgorithm.RSA:
					if (algorithm == SshHostKeyAlgorithm.RSA)
					{
						return key;
					}
					break;
				}
			}
			return null;
		}

		internal DiffieHellmanParametersCache OI
		{
			get
			{
				return dhCache;
			}
			set
			{
				// The setter never stores null; a null value is replaced by a fresh default cache,
				// and FI below does the same for SshParameters.
				dhCache = value ?? new DiffieHellmanParametersCache();
			}
		}

		internal SshParameters FI
		{
			get
			{
				return sshParameters;
			}
			set
			{
				sshParameters = value ?? new SshParameters();
			}
		}

		public NZV(Server server)
			: base(server)
		{
			syncRoot = new object();
			this.server = server;
			serverType = this.server.GetType();
			serverOptions = this.server.NI;
			sessions = new Dictionary<int, ServerSession>();
			sshParameters = new SshParameters();
			keyExchangeParameters = new KeyExchangeParameters(server, this);
			subsystems = new Dictionary<string, SshSubsystemModule>();
		}

		/// <summary>
		/// Only SSH subsystem modules are accepted, and at most one per subsystem name.
		/// </summary>
		protected internal override void Add(ServerModule module)
		{
			SshSubsystemModule sshSubsystemModule = module as SshSubsystemModule;
			if (sshSubsystemModule == null)
			{
				throw new NotSupportedException("This module cannot be hosted as an SSH subsystem.");
			}
			if (subsystems.ContainsKey(sshSubsystemModule.SubsystemName))
			{
				throw new InvalidOperationException("Module of same kind is already bound.");
			}
			subsystems.Add(sshSubsystemModule.SubsystemName, sshSubsystemModule);
			base.Add(module);
		}

		protected internal override bool Remove(ServerModule module)
		{
			// The name is removed only when the base collection really held the module.
			bool num = base.Remove(module);
			if (num)
			{
				subsystems.Remove(((SshSubsystemModule)module).SubsystemName);
			}
			return num;
		}

		/// <summary>
		/// A request without a name means "shell". On success error is null; a module that returns
		/// null without giving a reason gets a generic error, and every rejection is logged.
		/// </summary>
		internal override VKV ZI(ServerUser user, ServerSession session, string subsystemName, out string error)
		{
			if (subsystemName == null)
			{
				subsystemName = "shell";
			}
			VKV subsystemInstance = null;
			SshSubsystemModule value;
			subsystems.TryGetValue(subsystemName, out value);
			if (value != null)
			{
				FZV context = new FZV(server, value, this, session, user);
				server.GJ(LogLevel.Debug, serverType, session.Id, "Starting {0}({1}) subsystem.", value.GetType().Name, context.BI);
				subsystemInstance = value.D(context, out error);
			}
			else
			{
				error = "The '" + subsystemName + "' subsystem is not enabled.";
			}
			if (subsystemInstance == null)
			{
				if (error == null)
				{
					error = "Unable to initialize '" + subsystemName + "' subsystem.";
				}
				server.GJ(LogLevel.Debug, serverType, session.Id, "Rejected '{0}' subsystem.", subsystemName);
			}
			else
			{
				error = null;
			}
			return subsystemInstance;
		}

		/// <summary>
		/// Tunneling is allowed only when the module registered as "tunneling" is a
		/// TunnelingModule; its id comes from the same counter as FZV contexts, so tunnel and
		/// subsystem ids never collide.
		/// </summary>
		internal override bool SI(ServerUser user, ServerSession session, string host, int port, Action<VKV> callback)
		{
			SshSubsystemModule value;
			subsystems.TryGetValue("tunneling", out value);
			if (value is TunnelingModule)
			{
				int num = FZV.EI();
				server.GJ(LogLevel.Debug, serverType, session.Id, "Starting {0}({1}) subsystem.", value.GetType().Name, num);
				return QSV.I(server, user, session, num, host, port, callback);
			}
			server.GJ(LogLevel.Debug, serverType, session.Id, "Rejected tunneling request to '{0}:{1}'. Tunneling not enabled.", host, port);
			return false;
		}

		/// <summary>
		/// Works on a snapshot from DI, so sessions closing during the loop cannot disturb it; null
		/// entries are ids still reserved by OnAccepted.
		/// </summary>
		internal override void LI()
		{
			foreach (ServerSession item in DI())
			{
				if (item != null)
				{
					item.Close();
				}
			}
		}

		/// <summary>
		/// Runs in two phases: set-up failures release the reserved id and are only logged, while
		/// start-up failures also release it and report to the server, except for the two socket
		/// error codes that mean the client dropped the connection.
		/// </summary>
		protected internal override void OnAccepted(Socket socket)
		{
			HKV sshProtocol;
			ServerSession value;
			EndPoint remoteEndPoint;
			int num = -1;
			try
			{
				remoteEndPoint = socket.RemoteEndPoint;
				server.GJ(LogLevel.Debug, "Accepted connection from {0}.", remoteEndPoint);
				if (!server.RI(remoteEndPoint))
				{
					server.GJ(LogLevel.Debug, "Rejecting connection from {0}.", remoteEndPoint);
					socket.Close();
					return;
				}
				lock (syncRoot)
				{
					// Ids wrap within 20 bits and skip any still in use; for example, after
					// 0xFFFFF the next candidate is 0, and if 0 is taken, 1.
					do
					{
						lastSessionId = ((lastSessionId + 1) & 0xFFFFF);
					}
					while (sessions.ContainsKey(lastSessionId));
					num = lastSessionId;
					// A null placeholder reserves the id before the lock is released, so a
					// concurrent accept cannot take it while the protocol is being built.
					sessions.Add(num, null);
				}
				sshProtocol = CreateProtocol(socket, num);
				if (sshProtocol == null)
				{
					throw new NotSupportedException("Unsupported protocol.");
				}
				value = new ServerSession(sshProtocol);
				sshProtocol.Context = value;
				lock (syncRoot)
				{
					sessions[num] = value;
				}
			}
			catch (Exception exception)
			{
				server.GJ(LogLevel.Info, "Error while initializing session: {0}", exception);
				lock (syncRoot)
				{
					sessions.Remove(num);
				}
				return;
			}
			try
			{
				server.GJ(LogLevel.Info, serverType, num, "Started on connection from {0}.", remoteEndPoint);
				sshProtocol.RJ = server.LogWriter;
				// The close handler is attached before QJ starts the protocol, so a session that
				// fails early is still removed and reported.
				sshProtocol.KJ += OnProtocolClosed;
				sshProtocol.QJ();
			}
			catch (Exception exception2)
			{
				lock (syncRoot)
				{
					sessions.Remove(num);
				}
				SocketException ex = exception2 as SocketException;
				int num2 = ((ex != null) ? RFV.I(ex) : 0);
				if (num2 == 10053 || num2 == 10054)
				{
					server.GJ(LogLevel.Info, serverType, num, "Connection from {0} aborted by client before negotiation.", remoteEndPoint);
				}
				else
				{
					server.QI(value, serverType, exception2);
				}
			}
		}

		/// <summary>
		/// The identification string starts with "SSH-2.0-"; limits and the banner are copied from
		/// the server settings at connect time, so later changes affect only new connections.
		/// </summary>
		private HKV CreateProtocol(Socket socket, int sessionId)
		{
			XZV obj = new XZV(socket, serverType, serverOptions, sessionId, keyExchangeParameters)
			{
				OV = server.Settings.Banner,
				FH = sshParameters.TJ("SSH-2.0-", XW.PI(GetType())),
				NV = server.Settings.MaxAuthenticationAttempts,
				NH = server.Settings.MaxSessionTransferredBytes,
				MH = server.Settings.MaxSessionDuration
			};
			return obj;
		}

		/// <summary>
		/// Frees the session id, reports any closing exception, logs the close and then tells the
		/// server the session has ended.
		/// </summary>
		private void OnProtocolClosed(object sender, GDV<Exception> e)
		{
			HKV sshProtocol = (HKV)sender;
			ServerSession serverSession = (ServerSession)sshProtocol.Context;
			int sessionId = sshProtocol.MJ;
			lock (syncRoot)
			{
				sessions.Remove(sessionId);
			}
			if (e.J != null)
			{
				server.QI(serverSession, serverType, e.J);
			}
			server.GJ(LogLevel.Info, serverType, sessionId, "Closed connection from {0}.", serverSession.ClientEndPoint);
			server.AI(serverSession);
		}

		/// <summary>
		/// Copies the values under the lock so callers may enumerate while sessions open and close;
		/// entries may be null for sessions still being set up.
		/// </summary>
		internal override IEnumerable<ServerSession> DI()
		{
			List<ServerSession> list = new List<ServerSession>();
			lock (syncRoot)
			{
				foreach (ServerSession value in sessions.Values)
				{
					list.Add(value);
				}
			}
			return list;
		}
	}
}
