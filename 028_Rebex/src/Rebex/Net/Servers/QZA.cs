/*
 * Hosts SSH sessions for a server. Each accepted socket gets a 20-bit session id, an FFM session
 * configured from the server settings, and an entry in a lock-guarded session table; the entry is
 * removed when the session closes or fails to start. The nested SshProtocolProvider answers each
 * session's negotiation queries from Parameters, the DH parameter cache and server.Keys, returning
 * the cipher, MAC, key-exchange, host-key and compression names to offer and the objects for the
 * chosen names. Host keys are picked by FindPrivateKey and wrapped in HostKeySigner. Registered
 * SshSubsystemModules are looked up by their SubsystemName when a session requests a subsystem or
 * a tunnel.
 */
using System;
using System.Collections.Generic;
using Rebex.IO;
using Rebex.IO.Compression;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Servers.Core;
using Rebex.Security.Cryptography;
using SshEncryptionMode = global::ollck.SshEncryptionMode;

namespace Rebex.Net.Servers
{
	internal class QZA : ServerModuleHost
	{
		/// <summary>
		/// Pairs a host key with the negotiated algorithm name, so signatures use that name and not
		/// the key's default.
		/// </summary>
		private class HostKeySigner : NZA
		{
			private readonly SshPrivateKey privateKey;

			private readonly string algorithmName;

			public HostKeySigner(SshPrivateKey privateKey, string algorithmName)
			{
				this.privateKey = privateKey;
				this.algorithmName = algorithmName;
			}

			public byte[] GetPublicKey()
			{
				return privateKey.GetBytes();
			}

			public byte[] CreateSignature(byte[] data)
			{
				// fips is passed as false here, which matches the other fips arguments in this
				// provider.
				return privateKey.BD(data, algorithmName, fips: false);
			}
		}

		internal class SshProtocolProvider : PZA, ZZA
		{
			/// <summary>
			/// Per-direction zlib stream state. ZZA.Z builds a new instance for each call, so the
			/// deflater or inflater keeps its history across every packet in one direction.
			/// </summary>
			private class ZlibTransform : EZA
			{
				/// <summary>
				/// Scratch space shared by both directions. It holds decompressed output in
				/// Uncompress and the flattened input in Compress.
				/// </summary>
				private readonly PX buffer;

				private readonly int compressionLevel;

				private DeflateCompressor deflater;

				private global::przdo.gzyvs inflater;

				private bool headerProcessed;

				public ZlibTransform(int compressionLevel)
				{
					buffer = new PX();
					this.compressionLevel = compressionLevel;
				}

				/// <summary>
				/// The returned PX is the buffer field itself, so the next Uncompress or Compress
				/// call refills it. Offsets follow the usage here: input is read from T up to C,
				/// and output is written from C with J - C bytes of room.
				/// </summary>
				public PX Uncompress(PX input)
				{
					if (inflater == null)
					{
						inflater = new global::przdo.gzyvs();
					}
					// This flag is shared with Compress. Whichever direction runs first sets it, so one
					// instance should serve a single direction only.
					if (!headerProcessed)
					{
						// The two-byte stream header is skipped once, before the first packet is
						// fed to the inflater.
						input.FD();
						input.FD();
						headerProcessed = true;
					}
					buffer.O();
					inflater.SetInput(input.Q(), input.T, input.C - input.T, BlockFlag.None);
					// Process fills the free space after C. If the inflater has not yet asked for
					// new input, the output was cut short, so capacity grows by 4096 and the loop
					// runs again until every byte of this packet is inflated.
					while (true)
					{
						int written = inflater.Process(buffer.Q(), buffer.C, buffer.J - buffer.C);
						buffer.C += written;
						if (inflater.State == CompressorState.NewInput)
						{
							// T is reset so the caller reads the result from offset 0.
							buffer.T = 0;
							return buffer;
						}
						buffer.SD(buffer.J + 4096);
					}
				}

				public void Compress(QX input, PX output)
				{
					if (deflater == null)
					{
						deflater = new DeflateCompressor(compressionLevel);
					}
					if (!headerProcessed)
					{
						// The two header bytes are written only before the first compressed
						// packet, matching the two bytes Uncompress skips.
						output.UD((byte)120);
						output.UD((byte)156);
						headerProcessed = true;
					}
					buffer.O();
					// The QX input is copied into the flat buffer, so the deflater reads one
					// contiguous range from offset 0 to C.
					input.EF(buffer);
					// Uses a flush mode other than the one in Uncompress so each packet ends on a boundary
					// the peer can decode alone, keeping one deflate stream across packets.
					deflater.SetInput(buffer.Q(), 0, buffer.C, BlockFlag.FlushBlock);
					while (true)
					{
						int written = deflater.Process(output.Q(), output.C, output.J - output.C);
						output.C += written;
						if (deflater.State == CompressorState.NewInput)
						{
							break;
						}
						// Output ran out of room before the deflater consumed all input, so output
						// grows by 4096 and the loop continues.
						output.SD(output.J + 4096);
					}
				}
			}

			private readonly Rebex.Net.Servers.Core.Server server;

			private readonly QZA host;

			public SshProtocolProvider(Rebex.Net.Servers.Core.Server server, QZA host)
			{
				this.server = server;
				this.host = host;
			}

			/// <summary>
			/// Rejects group-exchange sizes below the configured minimum. For example, with a
			/// minimum of 2048, a request for 1024 returns false with default parameters, while
			/// 4096 is served from the cache.
			/// </summary>
			bool ZZA.U(int keySize, out DiffieHellmanParameters parameters)
			{
				SshParameters sshParameters = host.Parameters;
				if (keySize < sshParameters.MinimumDiffieHellmanKeySize)
				{
					parameters = default(DiffieHellmanParameters);
					return false;
				}
				parameters = host.DiffieHellmanParametersCache.GetDiffieHellmanParameters(keySize);
				return true;
			}

			int[] ZZA.B()
			{
				return host.DiffieHellmanParametersCache.GetSupportedKeySizes(host.Parameters.MinimumDiffieHellmanKeySize);
			}

			/// <summary>
			/// Builds the offered host-key names only from keys that are actually loaded. Plain
			/// keys add their own KeyAlgorithm; certified keys add RSA or DSS only, so certificates
			/// of any other algorithm add nothing.
			/// </summary>
			string[] ZZA.L()
			{
				SshParameters sshParameters = host.Parameters;
				SshHostKeyAlgorithm keyAlgorithms = SshHostKeyAlgorithm.None;
				SshHostKeyAlgorithm certifiedKeyAlgorithms = SshHostKeyAlgorithm.None;
				using (IEnumerator<SshPrivateKey> enumerator = server.Keys.GetEnumerator())
				{
					SshPrivateKey sshPrivateKey;
					while (enumerator.MoveNext())
					{
						sshPrivateKey = enumerator.Current;
						global::przdo.vvfjp certificate = sshPrivateKey.GetCertificate();
						if (certificate == null)
						{
							keyAlgorithms |= sshPrivateKey.KeyAlgorithm;
							continue;
						}
						switch (certificate.voalp)
						{
						case Rebex.Security.Certificates.KeyAlgorithm.RSA:
							certifiedKeyAlgorithms |= SshHostKeyAlgorithm.RSA;
							break;
						case Rebex.Security.Certificates.KeyAlgorithm.DSA:
							certifiedKeyAlgorithms |= SshHostKeyAlgorithm.DSS;
							break;
						}
					}
				}
				return sshParameters.YD(fips: false, keyAlgorithms, certifiedKeyAlgorithms);
			}

			NZA ZZA.O(string algorithmName)
			{
				SshPrivateKey privateKey = FindHostKey(algorithmName);
				return new HostKeySigner(privateKey, algorithmName);
			}

			/// <summary>
			/// Maps each host-key name to the key flags FindPrivateKey searches for. All RSA
			/// signature names share one RSA key, and the x509 names add the Certificate flag. Any
			/// other name gives null.
			/// </summary>
			private SshPrivateKey FindHostKey(string algorithmName)
			{
				switch (algorithmName)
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
					return host.FindPrivateKey(SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate);
				case "x509v3-sign-rsa":
					return host.FindPrivateKey(SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate);
				case "x509v3-sign-dss":
					return host.FindPrivateKey(SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate);
				case "ssh-ed25519":
					return host.FindPrivateKey(SshHostKeyAlgorithm.ED25519);
				case "ecdsa-sha2-nistp256":
					return host.FindPrivateKey(SshHostKeyAlgorithm.ECDsaNistP256);
				case "ecdsa-sha2-nistp384":
					return host.FindPrivateKey(SshHostKeyAlgorithm.ECDsaNistP384);
				case "ecdsa-sha2-nistp521":
					return host.FindPrivateKey(SshHostKeyAlgorithm.ECDsaNistP521);
				}
				return null;
			}

			/// <summary>
			/// Each new session gets its own ONA built over the shared server and this host.
			/// </summary>
			KNA PZA.M(PEA session)
			{
				return new ONA(server, host, session);
			}

			ZZA PZA.A()
			{
				return this;
			}

			/// <summary>
			/// Candidates go in this order: CTR ciphers, then CBC, then RC4. Each group is gated by
			/// both the mode and the algorithm flags. Plain arcfour is added only when the explicit
			/// list names it. When GetEncryptionAlgorithms returns a list, the result follows that
			/// list's order and drops names not in the candidates. For example, CTR with AES and a
			/// list of {"aes128-ctr","aes256-cbc"} gives {"aes128-ctr"}.
			/// </summary>
			string[] ZZA.C()
			{
				SshParameters sshParameters = host.Parameters;
				string[] encryptionAlgorithms = sshParameters.GetEncryptionAlgorithms();
				List<string> list = new List<string>();
				if ((sshParameters.EncryptionModes & SshEncryptionMode.CTR) != 0)
				{
					if ((sshParameters.EncryptionAlgorithms & SshEncryptionAlgorithm.AES) != 0)
					{
						list.AddRange(new string[3] { "aes256-ctr", "aes192-ctr", "aes128-ctr" });
					}
					if ((sshParameters.EncryptionAlgorithms & SshEncryptionAlgorithm.TripleDES) != 0)
					{
						list.AddRange(new string[1] { "3des-ctr" });
					}
					if ((sshParameters.EncryptionAlgorithms & SshEncryptionAlgorithm.Twofish) != 0)
					{
						list.AddRange(new string[3] { "twofish256-ctr", "twofish192-ctr", "twofish128-ctr" });
					}
					if ((sshParameters.EncryptionAlgorithms & SshEncryptionAlgorithm.Blowfish) != 0)
					{
						list.AddRange(new string[1] { "blowfish-ctr" });
					}
				}
				if ((sshParameters.EncryptionModes & SshEncryptionMode.CBC) != 0)
				{
					if ((sshParameters.EncryptionAlgorithms & SshEncryptionAlgorithm.AES) != 0)
					{
						list.AddRange(new string[3] { "aes256-cbc", "aes192-cbc", "aes128-cbc" });
					}
					if ((sshParameters.EncryptionAlgorithms & SshEncryptionAlgorithm.TripleDES) != 0)
					{
						list.AddRange(new string[1] { "3des-cbc" });
					}
					if ((sshParameters.EncryptionAlgorithms & SshEncryptionAlgorithm.Twofish) != 0)
					{
						list.AddRange(new string[4] { "twofish256-cbc", "twofish192-cbc", "twofish128-cbc", "twofish-cbc" });
					}
					if ((sshParameters.EncryptionAlgorithms & SshEncryptionAlgorithm.Blowfish) != 0)
					{
						list.AddRange(new string[1] { "blowfish-cbc" });
					}
				}
				if ((sshParameters.EncryptionAlgorithms & SshEncryptionAlgorithm.RC4) != 0)
				{
					list.AddRange(new string[2] { "arcfour256", "arcfour128" });
					if (encryptionAlgorithms != null && Array.IndexOf(encryptionAlgorithms, "arcfour") >= 0)
					{
						list.Add("arcfour");
					}
				}
				if (encryptionAlgorithms != null)
				{
					List<string> ordered = new List<string>();
					foreach (string item in encryptionAlgorithms)
					{
						if (list.Contains(item))
						{
							ordered.Add(item);
						}
					}
					list = ordered;
				}
				return list.ToArray();
			}

			OGM ZZA.T(string algorithmName, bool direction)
			{
				// A null name yields no cipher object.
				if (algorithmName == null)
				{
					return null;
				}
				return new OGM(algorithmName, direction);
			}

			string[] ZZA.J()
			{
				return host.Parameters.XD(fips: false);
			}

			/// <summary>
			/// keyLength is the MAC key size in bytes, and it equals each hash's output length. For
			/// example, hmac-sha2-256 gives 32 and SHA256. Unknown names set keyLength to 0 and
			/// return null.
			/// </summary>
			HashingAlgorithm ZZA.Q(string algorithmName, out int keyLength)
			{
				HashingAlgorithmId algorithm;
				switch (algorithmName)
				{
				case "hmac-sha1":
					keyLength = 20;
					algorithm = HashingAlgorithmId.SHA1;
					break;
				case "hmac-md5":
					keyLength = 16;
					algorithm = HashingAlgorithmId.MD5;
					break;
				case "hmac-sha2-256":
					keyLength = 32;
					algorithm = HashingAlgorithmId.SHA256;
					break;
				case "hmac-sha2-512":
					keyLength = 64;
					algorithm = HashingAlgorithmId.SHA512;
					break;
				default:
					keyLength = 0;
					return null;
				}
				HashingAlgorithm hashingAlgorithm = new HashingAlgorithm(algorithm);
				// The derived key is the HMAC key (the readable copy SshServerModuleHost.2.cs sets HMAC here too).
				hashingAlgorithm.KeyMode = HashingAlgorithmKeyMode.HMAC;
				return hashingAlgorithm;
			}

			string[] ZZA.V()
			{
				return host.Parameters.GD(fips: false);
			}

			/// <summary>
			/// Picks the exchange hash from the key-exchange name's suffix. Any name not listed
			/// returns null.
			/// </summary>
			HashingAlgorithm ZZA.R(string algorithmName)
			{
				HashingAlgorithmId algorithm;
				switch (algorithmName)
				{
				case "diffie-hellman-group1-sha1":
				case "diffie-hellman-group14-sha1":
				case "diffie-hellman-group-exchange-sha1":
					algorithm = HashingAlgorithmId.SHA1;
					break;
				case "ecdh-sha2-nistp256":
				case "curve25519-sha256@libssh.org":
				case "diffie-hellman-group-exchange-sha256":
				case "diffie-hellman-group14-sha256":
					algorithm = HashingAlgorithmId.SHA256;
					break;
				case "ecdh-sha2-nistp384":
					algorithm = HashingAlgorithmId.SHA384;
					break;
				case "ecdh-sha2-nistp521":
				case "diffie-hellman-group15-sha512":
				case "diffie-hellman-group16-sha512":
				case "diffie-hellman-group17-sha512":
				case "diffie-hellman-group18-sha512":
					algorithm = HashingAlgorithmId.SHA512;
					break;
				default:
					return null;
				}
				return new HashingAlgorithm(algorithm);
			}

			/// <summary>
			/// "none" is always offered first. zlib follows only when Compression is set, which
			/// CreateSession copies from the server settings.
			/// </summary>
			string[] ZZA.N()
			{
				SshParameters sshParameters = host.Parameters;
				List<string> list = new List<string>();
				list.Add("none");
				if (sshParameters.Compression)
				{
					list.Add("zlib");
				}
				return list.ToArray();
			}

			/// <summary>
			/// Only "zlib" gets a transform, at compression level 5, and direction is not used. Any
			/// other name, including "none", returns null.
			/// </summary>
			EZA ZZA.Z(string algorithmName, bool direction)
			{
				if (algorithmName != "zlib")
				{
					return null;
				}
				return new ZlibTransform(5);
			}
		}

		/// <summary>
		/// Guards lastSessionId and sessions. These are touched by concurrent accepts, session
		/// closes and lookups.
		/// </summary>
		private readonly object syncRoot;

		private readonly Rebex.Net.Servers.Core.Server server;

		/// <summary>
		/// The type of the server object, passed to the logging calls and to each FFM session.
		/// </summary>
		private readonly Type serverType;

		private readonly int serverCode;

		private int lastSessionId;

		private SshParameters sshParameters;

		private DiffieHellmanParametersCache dhParametersCache;

		/// <summary>
		/// Maps a session id to its session. A null value marks an id that is reserved while its
		/// session is still being built.
		/// </summary>
		private readonly Dictionary<int, ServerSession> sessions;

		private readonly SshProtocolProvider protocolProvider;

		/// <summary>
		/// Keyed by SubsystemName, so at most one module is hosted per name.
		/// </summary>
		private readonly Dictionary<string, SshSubsystemModule> subsystems;

		internal DiffieHellmanParametersCache DiffieHellmanParametersCache
		{
			get
			{
				return dhParametersCache;
			}
			set
			{
				// Assigning null installs a new default cache, so DiffieHellmanParametersCache is never
				// null after it is set.
				DiffieHellmanParametersCache diffieHellmanParametersCache = value;
				if (value == null)
				{
					diffieHellmanParametersCache = new DiffieHellmanParametersCache();
				}
				dhParametersCache = diffieHellmanParametersCache;
			}
		}

		internal SshParameters Parameters
		{
			get
			{
				return sshParameters;
			}
			set
			{
				// Assigning null installs default parameters, so Parameters is never null.
				SshParameters parameters = value;
				if (value == null)
				{
					parameters = new SshParameters();
				}
				sshParameters = parameters;
			}
		}

		public QZA(Rebex.Net.Servers.Core.Server server)
			: base(server)
		{
			syncRoot = new object();
			this.server = server;
			serverType = this.server.GetType();
			serverCode = this.server.OD;
			sessions = new Dictionary<int, ServerSession>();
			// The server's algorithms (ServerSettings.SshParameters), shared by its SSH hosts.
			sshParameters = server.Settings.SshParameters;
			// Nothing else assigns DiffieHellmanParametersCache, and the group exchange reads it.
			dhParametersCache = new DiffieHellmanParametersCache();
			protocolProvider = new SshProtocolProvider(server, this);
			subsystems = new Dictionary<string, SshSubsystemModule>();
		}

		/// <summary>
		/// Only SshSubsystemModule instances are accepted, and a name that is already taken throws
		/// before anything is registered.
		/// </summary>
		protected internal override void Add(ServerModule module)
		{
			if (!(module is SshSubsystemModule sshSubsystemModule))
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

		/// <summary>
		/// The cast is valid because Add lets only SshSubsystemModule instances into the base
		/// collection.
		/// </summary>
		protected internal override bool Remove(ServerModule module)
		{
			bool removed = base.Remove(module);
			if (removed)
			{
				subsystems.Remove(((SshSubsystemModule)module).SubsystemName);
			}
			return removed;
		}

		/// <summary>
		/// A null subsystem name defaults to "shell". An unknown name, or a module whose
		/// CreateSubsystem returns null, is logged as rejected and returns null.
		/// </summary>
		internal override BZA GetSubsystem(ServerUser user, PEA session, string subsystemName)
		{
			if (subsystemName == null)
			{
				subsystemName = "shell";
			}
			BZA result = null;
			subsystems.TryGetValue(subsystemName, out var value);
			if (value != null)
			{
				CZA context = new CZA(server, value, this, session, user);
				server.QD(LogLevel.Debug, serverType, session.GF, "Starting {0}({1}) subsystem.", value.GetType().Name, context.GD);
				result = value.CreateSubsystem(context, out _);
			}
			if (result == null)
			{
				server.QD(LogLevel.Debug, serverType, session.GF, "Rejected '{0}' subsystem.", subsystemName);
			}
			return result;
		}

		/// <summary>
		/// Tunnels are allowed only when the module registered as "tunneling" is a TunnelingModule.
		/// OZA.I then opens the channel and reports through callback.
		/// </summary>
		internal override bool GetTunneling(ServerUser user, PEA session, string host, int port, Action<BZA> callback)
		{
			subsystems.TryGetValue("tunneling", out var value);
			if (value is TunnelingModule)
			{
				int id = CZA.KD();
				server.QD(LogLevel.Debug, serverType, session.GF, "Starting {0}({1}) subsystem.", value.GetType().Name, id);
				return OZA.I(server, user, session, id, host, port, callback);
			}
			server.QD(LogLevel.Debug, serverType, session.GF, "Rejected tunneling request to '{0}:{1}'. Tunneling not enabled.", host, port);
			return false;
		}

		/// <summary>
		/// Iterates a snapshot from GetSessions, so closing sessions can remove their entries
		/// without altering the dictionary during the loop. Null placeholders for sessions still
		/// being created are skipped.
		/// </summary>
		internal override void ShutdownServers()
		{
			foreach (ServerSession item in GetSessions())
			{
				if (item != null)
					item.Close();
			}
		}

		protected internal override void OnAccepted(System.Net.Sockets.Socket socket)
		{
			PEA session = null;
			// -1 stays in place if the failure comes before an id is reserved. Removing it then
			// finds no entry.
			int sessionId = -1;
			System.Net.EndPoint remoteEndPoint;
			try
			{
				remoteEndPoint = socket.RemoteEndPoint;
				server.QD(LogLevel.Debug, "Accepted connection from {0}.", remoteEndPoint);
				ConnectingEventArgs connectingEventArgs = new ConnectingEventArgs(remoteEndPoint, socket.LocalEndPoint);
				// The connecting event handlers decide whether the socket is kept. When they
				// reject it, the socket is closed and no id is used.
				server.TD(connectingEventArgs);
				if (!connectingEventArgs.Accept)
				{
					server.QD(LogLevel.Debug, "Rejecting connection from {0}.", remoteEndPoint);
					socket.Close();
					return;
				}
				lock (syncRoot)
				{
					do
					{
						// Ids wrap within 20 bits, skipping ids still in the table. For example,
						// from 1048575 the next id is (1048576 & 0xFFFFF) = 0, and if 0 is taken
						// it moves on to 1.
						lastSessionId = (lastSessionId + 1) & 0xFFFFF;
					}
					while (sessions.ContainsKey(lastSessionId));
					sessionId = lastSessionId;
					// The id is reserved with a null placeholder before the session is built, so a
					// concurrent accept cannot take the same id. GetSessions and GetSession can therefore
					// return null for a session still being created.
					sessions.Add(sessionId, null);
				}
				session = CreateSession(socket, sessionId);
				if (session == null)
				{
					throw new NotSupportedException("Unsupported protocol.");
				}
				lock (syncRoot)
				{
					sessions[sessionId] = new ServerSession(session);
				}
			}
			catch (Exception ex)
			{
				server.QD(LogLevel.Info, "Error while initializing session: {0}", ex);
				lock (syncRoot)
				{
					sessions.Remove(sessionId);
				}
				return;
			}
			try
			{
				server.QD(LogLevel.Info, serverType, sessionId, "Started on connection from {0}.", remoteEndPoint);
				session.HF = server.LogWriter;
				// The close handler is attached before TF runs, so any MF raised from then on
				// removes this entry and raises the disconnect event.
				session.MF += OnSessionClosed;
				session.TF();
			}
			catch (Exception ex)
			{
				lock (syncRoot)
				{
					sessions.Remove(sessionId);
				}
				System.Net.Sockets.SocketException socketException = ex as System.Net.Sockets.SocketException;
				// A non-socket exception gets code 0, so it is always reported through JD. Only
				// the two codes below are logged as a client abort.
				int errorCode = ((socketException != null) ? FKM.I(socketException) : 0);
				if (errorCode == 10053 || errorCode == 10054)
				{
					server.QD(LogLevel.Info, serverType, sessionId, "Connection from {0} aborted by client before negotiation.", remoteEndPoint);
				}
				else
				{
					server.JD(sessionId, serverType, ex);
				}
			}
		}

		/// <summary>
		/// Runs when a session raises MF. It frees the id, reports any closing exception, logs the
		/// remote end point and raises the server's disconnected event.
		/// </summary>
		private void OnSessionClosed(object sender, ValueEventArgs<Exception> e)
		{
			PEA session = (PEA)sender;
			int sessionId = session.GF;
			lock (syncRoot)
			{
				sessions.Remove(sessionId);
			}
			if (e.Value != null)
			{
				server.JD(sessionId, serverType, e.Value);
			}
			System.Net.EndPoint remoteEndPoint = session.OF;
			server.QD(LogLevel.Info, serverType, sessionId, "Closed connection from {0}.", remoteEndPoint);
			DisconnectedEventArgs args = new DisconnectedEventArgs(remoteEndPoint);
			server.WD(args);
		}

		/// <summary>
		/// Settings are copied onto each new session when it is created, so later settings changes
		/// affect only sessions accepted after them.
		/// </summary>
		private PEA CreateSession(System.Net.Sockets.Socket socket, int sessionId)
		{
			FFM session = new FFM(socket, serverType, serverCode, sessionId, protocolProvider);
			session.GM = server.Settings.Banner;
			session.LM = server.Settings.MaxAuthenticationAttempts;
			session.GA = server.Settings.KeyExchangeBytesLimit;
			session.LA = server.Settings.KeyExchangeTimeLimit;
			// zlib is offered (ZZA.N) as the server's settings allow it when the session starts.
			sshParameters.Compression = server.Settings.AllowCompression;
			return session;
		}

		/// <summary>
		/// The Certificate flag chooses which keys can match. Without it, only keys lacking a
		/// certificate whose KeyAlgorithm equals the request match. With it, only certified keys
		/// whose certificate is RSA or DSA match RSA or DSS. The first match in server.Keys wins.
		/// For example, RSA|Certificate skips every plain RSA key.
		/// </summary>
		private SshPrivateKey FindPrivateKey(SshHostKeyAlgorithm algorithm)
		{
			bool withCertificate = (algorithm & SshHostKeyAlgorithm.Certificate) == SshHostKeyAlgorithm.Certificate;
			algorithm &= ~SshHostKeyAlgorithm.Certificate;
			using (IEnumerator<SshPrivateKey> enumerator = server.Keys.GetEnumerator())
			{
				SshPrivateKey sshPrivateKey;
				while (enumerator.MoveNext())
				{
					sshPrivateKey = enumerator.Current;
					global::przdo.vvfjp certificate = sshPrivateKey.GetCertificate();
					if (certificate == null)
					{
						if (!withCertificate && sshPrivateKey.KeyAlgorithm == algorithm)
						{
							return sshPrivateKey;
						}
						continue;
					}
					if (!withCertificate)
					{
						continue;
					}
					switch (certificate.voalp)
					{
					case Rebex.Security.Certificates.KeyAlgorithm.RSA:
						if (algorithm == SshHostKeyAlgorithm.RSA)
						{
							return sshPrivateKey;
						}
						continue;
					case Rebex.Security.Certificates.KeyAlgorithm.DSA:
						if (algorithm == SshHostKeyAlgorithm.DSS)
						{
							return sshPrivateKey;
						}
						continue;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns a copy taken under the lock, so callers can iterate it while sessions open and
		/// close.
		/// </summary>
		internal override IEnumerable<ServerSession> GetSessions()
		{
			List<ServerSession> list = new List<ServerSession>();
			lock (syncRoot)
			{
				foreach (ServerSession value in sessions.Values)
				{
					list.Add(value);
				}
				return list;
			}
		}

		/// <summary>
		/// Returns null both for an unknown id and for an id whose session is still being created.
		/// </summary>
		internal override ServerSession GetSession(int sessionId)
		{
			lock (syncRoot)
			{
				if (sessions.TryGetValue(sessionId, out var value))
				{
					return value;
				}
				return null;
			}
		}
	}
}
