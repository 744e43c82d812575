/*
 * Hosts SSH sessions for a server. OnAccepted admits each socket, reserves a session id, builds a
 * configured connection through CreateConnection and starts it, and OnConnectionClosed later
 * reports the session and frees it. The nested SshHandler is handed to every connection and
 * answers its questions about key exchange, host keys, compression and new sessions by reading the
 * shared Parameters, the Diffie-Hellman cache and the server's keys. Subsystem modules are
 * registered by name and channel requests are routed to them; tunneling requests are served only
 * when a TunnelingModule sits under "tunneling". The sessions dictionary and the id counter are
 * shared by the accept, close and snapshot paths and are only touched under syncRoot.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

using Rebex;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace kjxap
{
	internal class SshModuleHost : Rebex.Net.Servers.Core.ServerModuleHost
	{
		/// <summary>
		/// Guards sessions and lastSessionId, which the accept, close and snapshot paths all read
		/// or change.
		/// </summary>
		private readonly object syncRoot;
		private readonly Rebex.Net.Servers.Core.Server server;
		private readonly Type serverType;
		private readonly int serverId;
		/// <summary>
		/// Last id handed out; OnAccepted masks it to 20 bits, so ids run from 0 to 1048575 and
		/// then wrap.
		/// </summary>
		private int lastSessionId;
		private SshParameters parameters;
		private DiffieHellmanParametersCache diffieHellmanCache;
		/// <summary>
		/// Maps session id to session; a null value reserves an id while its connection is still
		/// being built.
		/// </summary>
		private readonly Dictionary<int, ServerSession> sessions;
		private readonly SshHandler handler;
		/// <summary>
		/// Subsystem modules keyed by SubsystemName; the "shell" and "tunneling" entries are looked
		/// up by those fixed names below.
		/// </summary>
		private readonly Dictionary<string, SshSubsystemModule> subsystems;

		internal DiffieHellmanParametersCache DiffieHellmanCache
		{
			get
			{
				return this.diffieHellmanCache;
			}
			set
			{
				// Assigning null installs a fresh cache rather than storing null.
				this.diffieHellmanCache = (value ?? new DiffieHellmanParametersCache());
			}
		}

		internal SshParameters Parameters
		{
			get
			{
				return this.parameters;
			}
			set
			{
				// Null becomes a default SshParameters; together with the constructor's own
				// instance, this keeps Parameters non-null for every handler method that reads it.
				this.parameters = (value ?? new SshParameters());
			}
		}

		/// <summary>
		/// Signer handed out for one negotiated host-key algorithm; it keeps the key and the
		/// algorithm name together so both of its calls use the same name.
		/// </summary>
		private class HostKeySigner : fozgz
		{
			private readonly SshPrivateKey key;
			private readonly string algorithm;
			public HostKeySigner(SshPrivateKey key, string algorithm)
			{
				this.key = key;
				this.algorithm = algorithm;
			}
			public byte[] fnlbj()
			{
				return ((SshPublicKey)this.key).jhvcn(this.algorithm);
			}
			public byte[] kjtcn(byte[] data)
			{
				return this.key.vqwmu(data, this.algorithm, false);
			}
		}

		/// <summary>
		/// Callback object given to every connection; it serves both interfaces, with chrbe
		/// returning itself, and it reads Parameters from the host on each call, so the current
		/// settings are used at every negotiation.
		/// </summary>
		private class SshHandler : ofhls, gthcm
		{
			private readonly Rebex.Net.Servers.Core.Server server;
			private readonly SshModuleHost host;

			public SshHandler(Rebex.Net.Servers.Core.Server server, SshModuleHost host)
			{
				this.server = server;
				this.host = host;
			}

			bool gthcm.kjyhm(int keySize, out DiffieHellmanParameters diffieHellmanParameters)
			{
				SshParameters sshParameters = this.host.Parameters;
				// Sizes below the configured minimum are refused; with a minimum of 2048, a
				// request for 1024 returns false with default parameters.
				if (keySize < sshParameters.MinimumDiffieHellmanKeySize)
				{
					diffieHellmanParameters = default(DiffieHellmanParameters);
					return false;
				}
				diffieHellmanParameters = this.host.DiffieHellmanCache.GetDiffieHellmanParameters(keySize);
				return true;
			}

			int[] gthcm.mmjjr()
			{
				SshParameters sshParameters = this.host.Parameters;
				return this.host.DiffieHellmanCache.GetSupportedKeySizes(sshParameters.MinimumDiffieHellmanKeySize);
			}

			string[] gthcm.ttxto()
			{
				SshParameters sshParameters = this.host.Parameters;
				// Plain keys and certificate-backed keys are gathered into two separate flag sets,
				// and both are passed to pyuto along with the RSA certificate's key size.
				SshHostKeyAlgorithm keyAlgorithms = SshHostKeyAlgorithm.None;
				SshHostKeyAlgorithm certificateAlgorithms = SshHostKeyAlgorithm.None;
				int rsaCertificateKeySize = 0;
				foreach (SshPrivateKey current in this.server.Keys)
				{
					Certificate certificate = current.Certificate;
					if (certificate == null)
					{
						keyAlgorithms |= ((SshPublicKey)current).KeyAlgorithm;
					}
					else
					{
						switch (certificate.KeyAlgorithm)
						{
						case KeyAlgorithm.RSA:
							certificateAlgorithms |= SshHostKeyAlgorithm.RSA;
							// Only an RSA certificate sets the size; if several are present the
							// last one seen wins, and the size stays 0 when there is none.
							rsaCertificateKeySize = certificate.GetKeySize();
							break;
						case KeyAlgorithm.ECDsa:
							// The certificate's curve identifier selects one of the three NIST
							// flags; any other curve adds nothing.
							switch (ykxwn.jdmle(certificate.hejfs()))
							{
							case "1.2.840.10045.3.1.7":
								certificateAlgorithms |= SshHostKeyAlgorithm.ECDsaNistP256;
								break;
							case "1.3.132.0.34":
								certificateAlgorithms |= SshHostKeyAlgorithm.ECDsaNistP384;
								break;
							case "1.3.132.0.35":
								certificateAlgorithms |= SshHostKeyAlgorithm.ECDsaNistP521;
								break;
							}
							break;
						case KeyAlgorithm.DSA:
							certificateAlgorithms |= SshHostKeyAlgorithm.DSS;
							break;
						}
					}
				}
				return sshParameters.pyuto(keyAlgorithms, certificateAlgorithms, rsaCertificateKeySize);
			}

			fozgz gthcm.ksdjk(string algorithm)
			{
				SshPrivateKey sshPrivateKey = this.FindKey(algorithm);
				return new SshModuleHost.HostKeySigner(sshPrivateKey, algorithm);
			}

			/// <summary>
			/// Maps a negotiated host-key algorithm name to the flag GetKey searches for. The four
			/// RSA signature names share one RSA key, x509v3 names add the Certificate flag so only
			/// certificate-backed keys match, and an unlisted name yields null.
			/// </summary>
			private SshPrivateKey FindKey(string algorithm)
			{
				switch (algorithm)
				{
				case "rsa-sha2-512":
				case "rsa-sha2-256":
				case "ssh-rsa-sha256@ssh.com":
				case "ssh-rsa":
					return this.host.GetKey(SshHostKeyAlgorithm.RSA);
				case "ssh-dss":
					return this.host.GetKey(SshHostKeyAlgorithm.DSS);
				case "x509v3-sign-rsa-sha256@ssh.com":
				case "x509v3-rsa2048-sha256":
				case "x509v3-sign-rsa":
					return this.host.GetKey(SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate);
				case "x509v3-ecdsa-sha2-nistp256":
					return this.host.GetKey(SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.Certificate);
				case "x509v3-ecdsa-sha2-nistp384":
					return this.host.GetKey(SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.Certificate);
				case "x509v3-ecdsa-sha2-nistp521":
					return this.host.GetKey(SshHostKeyAlgorithm.ECDsaNistP521 | SshHostKeyAlgorithm.Certificate);
				case "x509v3-sign-dss":
					return this.host.GetKey(SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate);
				case "ssh-ed25519":
					return this.host.GetKey(SshHostKeyAlgorithm.ED25519);
				case "ecdsa-sha2-nistp256":
					return this.host.GetKey(SshHostKeyAlgorithm.ECDsaNistP256);
				case "ecdsa-sha2-nistp384":
					return this.host.GetKey(SshHostKeyAlgorithm.ECDsaNistP384);
				case "ecdsa-sha2-nistp521":
					return this.host.GetKey(SshHostKeyAlgorithm.ECDsaNistP521);
				case "ecdsa-sha2-1.3.132.0.10":
					return this.host.GetKey(SshHostKeyAlgorithm.ECDsaSecp256K1);
				default:
					return null;
				}
			}

			bnood ofhls.vzagp(ncjxh connection, EndPoint endPoint, string userName, string serviceName)
			{
				// OnAccepted stored the session on the connection before starting it, so it can be
				// read back here.
				ServerSession serverSession = (ServerSession)connection.xxjcf;
				return new frgdf(this.server, this.host, serverSession, endPoint, userName, serviceName);
			}

			bool ofhls.ohldh
			{
				get
				{
					SshParameters sshParameters = this.host.Parameters;
					return sshParameters.UseStrictKeyExchange;
				}
			}

			gthcm ofhls.chrbe()
			{
				return this;
			}

			string[] gthcm.ketow()
			{
				SshParameters sshParameters = this.host.Parameters;
				return sshParameters.mdzhf(null);
			}

			kgqwi gthcm.vromx(string algorithm, bool inbound)
			{
				// A null algorithm yields null instead of an object built from it.
				if (algorithm == null)
				{
					return null;
				}
				SshParameters sshParameters = this.host.Parameters;
				return new kgqwi(algorithm, inbound, sshParameters);
			}

			string[] gthcm.kjphp(string algorithm)
			{
				SshParameters sshParameters = this.host.Parameters;
				return sshParameters.aaezm(algorithm);
			}

			sfbjp gthcm.ssqeb(string name)
			{
				return sfbjp.oflar(name);
			}

			string[] gthcm.gvmbt(string algorithm)
			{
				SshParameters sshParameters = this.host.Parameters;
				return sshParameters.cxnqa(false, algorithm);
			}

			HashingAlgorithm gthcm.zvdap(string keyExchangeAlgorithm)
			{
				HashingAlgorithmId hashAlgorithm;
				// Example: "curve25519-sha256" selects SHA-256 and "ecdh-sha2-nistp521" selects
				// SHA-512; an unlisted name returns null.
				switch (keyExchangeAlgorithm)
				{
				case "diffie-hellman-group1-sha1":
				case "diffie-hellman-group14-sha1":
				case "diffie-hellman-group-exchange-sha1":
					hashAlgorithm = HashingAlgorithmId.SHA1;
					break;
				case "ecdh-sha2-nistp256":
				case "ecdh-sha2-1.3.132.0.10":
				case "curve25519-sha256":
				case "curve25519-sha256@libssh.org":
				case "diffie-hellman-group-exchange-sha256":
				case "diffie-hellman-group14-sha256":
					hashAlgorithm = HashingAlgorithmId.SHA256;
					break;
				case "ecdh-sha2-nistp384":
					hashAlgorithm = HashingAlgorithmId.SHA384;
					break;
				case "ecdh-sha2-nistp521":
				case "diffie-hellman-group15-sha512":
				case "diffie-hellman-group16-sha512":
				case "diffie-hellman-group17-sha512":
				case "diffie-hellman-group18-sha512":
					hashAlgorithm = HashingAlgorithmId.SHA512;
					break;
				default:
					return null;
				}
				return new HashingAlgorithm(hashAlgorithm);
			}

			string[] gthcm.bvilb()
			{
				SshParameters sshParameters = this.host.Parameters;
				List<string> list = new List<string>();
				// "none" is always offered first; "zlib" is appended only when Compression is on,
				// giving ["none", "zlib"].
				list.Add("none");
				if (sshParameters.Compression)
				{
					list.Add("zlib");
				}
				return list.ToArray();
			}

			int? gthcm.ggftp(string compression)
			{
				// Only "zlib" has a level; "none" and any other name give null.
				if (compression == "zlib")
				{
					SshParameters sshParameters = this.host.Parameters;
					return new int?(sshParameters.CompressionLevel);
				}
				return default(int?);
			}

			string[] gthcm.qjbcf()
			{
				SshParameters sshParameters = this.host.Parameters;
				return sshParameters.ptcsl();
			}
		}

		/// <summary>
		/// Captures the server's type and id once, for logging and for every connection built
		/// later.
		/// </summary>
		public SshModuleHost(Rebex.Net.Servers.Core.Server server) : base(server)
		{
			this.syncRoot = new object();
			this.server = server;
			this.serverType = this.server.GetType();
			this.serverId = this.server.ppqfl;
			this.sessions = new Dictionary<int, ServerSession>();
			this.parameters = new SshParameters();
			this.handler = new SshModuleHost.SshHandler(server, this);
			this.subsystems = new Dictionary<string, SshSubsystemModule>();
		}

		/// <summary>
		/// Accepts only SSH subsystem modules, and at most one per SubsystemName; the name is
		/// registered here before base.Add runs.
		/// </summary>
		protected internal override void Add(ServerModule module)
		{
			SshSubsystemModule sshSubsystemModule = module as SshSubsystemModule;
			if (sshSubsystemModule == null)
			{
				throw new NotSupportedException(zplxq.thano("The {0} module cannot be hosted as an SSH subsystem.", new object[]
				{
					module.Name
				}));
			}
			if (this.subsystems.ContainsKey(sshSubsystemModule.SubsystemName))
			{
				throw new InvalidOperationException("Module of same kind is already bound.");
			}
			this.subsystems.Add(sshSubsystemModule.SubsystemName, sshSubsystemModule);
			base.Add(module);
		}

		protected internal override bool Remove(ServerModule module)
		{
			// The subsystem entry is dropped only when the base host actually removed the module,
			// which keeps the two registries in step.
			bool flag = base.Remove(module);
			if (flag)
			{
				this.subsystems.Remove(((SshSubsystemModule)module).SubsystemName);
			}
			return flag;
		}

		internal override zxzkn oxidh(ServerUser user, ServerSession session, string subsystemName, out string errorMessage)
		{
			// A request with no subsystem name is treated as "shell".
			if (subsystemName == null)
			{
				subsystemName = "shell";
			}
			zxzkn channel = null;
			SshSubsystemModule sshSubsystemModule;
			this.subsystems.TryGetValue(subsystemName, out sshSubsystemModule);
			// Example: requesting "sftp" with nothing registered under that name gives "The 'sftp'
			// subsystem is not enabled." and a null channel.
			if (sshSubsystemModule != null)
			{
				jmfzp subsystemContext = new jmfzp(this.server, sshSubsystemModule, this, session, user);
				this.server.zvgvh(LogLevel.Debug, this.serverType, session.Id, "Starting {0}({1}) subsystem.", new object[]
				{
					sshSubsystemModule.GetType().Name,
					subsystemContext.tutpa
				});
				channel = sshSubsystemModule.lvksh(subsystemContext, out errorMessage);
			}
			else
			{
				errorMessage = "The '" + subsystemName + "' subsystem is not enabled.";
			}
			if (channel == null)
			{
				// A module that fails without giving a message gets a generic one, so every
				// rejection carries a reason.
				if (errorMessage == null)
				{
					errorMessage = "Unable to initialize '" + subsystemName + "' subsystem.";
				}
				this.server.zvgvh(LogLevel.Debug, this.serverType, session.Id, "Rejected '{0}' subsystem.", new object[]
				{
					subsystemName
				});
			}
			else
			{
				// On success any message the module set is cleared, so a non-null channel always
				// comes with a null errorMessage.
				errorMessage = null;
			}
			return channel;
		}

		/// <summary>
		/// Allows a reverse tunnel only when a TunnelingModule is registered under "tunneling", the
		/// server settings are FileServerSettings with EnableReverseTunneling on, and xdtvr.njwsc
		/// agrees; every other case returns false.
		/// </summary>
		internal override bool fdfra(ServerUser user, ServerSession session, string address, int port)
		{
			SshSubsystemModule sshSubsystemModule;
			this.subsystems.TryGetValue("tunneling", out sshSubsystemModule);
			if (sshSubsystemModule is TunnelingModule)
			{
				FileServerSettings fileServerSettings = this.server.Settings as FileServerSettings;
				if (fileServerSettings != null && fileServerSettings.EnableReverseTunneling && xdtvr.njwsc(this.server, user, session, address, port))
				{
					return true;
				}
			}
			return false;
		}

		internal override bool cbqtl(ServerUser user, ServerSession session, Socket socket, out int channelId)
		{
			// channelId stays 0 unless the request is accepted, in which case a fresh id comes
			// from jmfzp.gthba.
			channelId = 0;
			SshSubsystemModule sshSubsystemModule;
			this.subsystems.TryGetValue("tunneling", out sshSubsystemModule);
			if (sshSubsystemModule is TunnelingModule && xdtvr.qviry(this.server, user, session, socket))
			{
				channelId = jmfzp.gthba();
				return true;
			}
			return false;
		}

		internal override kwuev pogwa(ServerSession session, Socket socket, int channelId)
		{
			SshSubsystemModule sshSubsystemModule;
			this.subsystems.TryGetValue("tunneling", out sshSubsystemModule);
			if (sshSubsystemModule is TunnelingModule)
			{
				this.server.zvgvh(LogLevel.Debug, this.serverType, session.Id, "Starting {0}({1}) subsystem.", new object[]
				{
					sshSubsystemModule.GetType().Name,
					channelId
				});
				// Wraps the socket as a "forwarded-tcpip" channel under the caller's channelId;
				// without a tunneling module the method returns null.
				return new kwuev("forwarded-tcpip", socket, channelId, this.server.LogWriter);
			}
			return null;
		}

		internal override bool gbdpk(ServerUser user, ServerSession session, string address, int port, Action<zxzkn> callback)
		{
			SshSubsystemModule sshSubsystemModule;
			this.subsystems.TryGetValue("tunneling", out sshSubsystemModule);
			if (sshSubsystemModule is TunnelingModule)
			{
				// The id is allocated before delegating, so the log line and the tunnel share it.
				int channelId = jmfzp.gthba();
				this.server.zvgvh(LogLevel.Debug, this.serverType, session.Id, "Starting {0}({1}) subsystem.", new object[]
				{
					sshSubsystemModule.GetType().Name,
					channelId
				});
				return xdtvr.nxyfu(this.server, user, session, channelId, address, port, callback);
			}
			this.server.zvgvh(LogLevel.Debug, this.serverType, session.Id, "Rejected tunneling request to '{0}:{1}'. Tunneling not enabled.", new object[]
			{
				address,
				port
			});
			return false;
		}

		internal override void bgrko()
		{
			// xtwnw returns a list built under the lock, so sessions can leave the dictionary
			// while this loop closes them.
			foreach (ServerSession current in this.xtwnw())
			{
				current.Close();
			}
		}

		/// <summary>
		/// Runs in two phases. The first admits the socket, reserves an id and builds the session,
		/// and on failure it only frees the id. The second starts the connection, and on failure it
		/// frees the id, logs the error and passes the session to zdape.
		/// </summary>
		protected internal override void OnAccepted(Socket socket)
		{
			ncjxh connection;
			ServerSession serverSession;
			// -1 lies outside the range 0 to 1048575, so if setup fails before an id is reserved,
			// the Remove in the catch block finds nothing.
			int sessionId = -1;
			EndPoint remoteEndPoint;
			try
			{
				remoteEndPoint = socket.RemoteEndPoint;
				this.server.erfsb(LogLevel.Debug, "Accepted connection from {0}.", new object[]
				{
					remoteEndPoint
				});
				object context;
				string message;
				// ngjui decides whether the client is admitted, and it can supply a context for
				// the session and a reason for refusal.
				if (!this.server.ngjui(remoteEndPoint, socket.LocalEndPoint, out context, out message))
				{
					if (this.server.LogWriter != null && gehxa.fulxl(this.server.LogWriter, LogLevel.Debug))
					{
						// Line breaks in the reason are turned into spaces so it fits on one log
						// line.
						if (string.IsNullOrEmpty(message))
						{
							this.server.erfsb(LogLevel.Debug, "Rejecting connection from {0}.", new object[]
							{
								remoteEndPoint
							});
						}
						else
						{
							this.server.zqbfc(LogLevel.Debug, "Rejecting connection from {0} ({1}).", new object[]
							{
								remoteEndPoint,
								message.Replace("\r\n", " ").Replace("\n", " ")
							});
						}
					}
					// Rejected sockets are closed here and never reach the sessions dictionary.
					socket.Close();
					return;
				}
				lock (this.syncRoot)
				{
					do
					{
						// The mask keeps ids within 20 bits: after 1048575 the next value is
						// 1048576 & 1048575 = 0. The loop skips any id still held by a live or
						// reserved session.
						this.lastSessionId = (this.lastSessionId + 1 & 1048575);
					}
					while (this.sessions.ContainsKey(this.lastSessionId));
					sessionId = this.lastSessionId;
					// A null placeholder reserves the id so another accept can't take it while
					// this connection is built; xtwnw leaves it out.
					this.sessions.Add(sessionId, null);
				}
				connection = this.CreateConnection(socket, sessionId);
				if (connection == null)
				{
					throw new NotSupportedException("Unsupported protocol.");
				}
				serverSession = new ServerSession(connection);
				serverSession.Context = context;
				// Storing the session on the connection lets SshHandler and OnConnectionClosed get
				// from the connection back to the session.
				connection.xxjcf = serverSession;
				lock (this.syncRoot)
				{
					this.sessions[sessionId] = serverSession;
				}
			}
			catch (Exception ex)
			{
				this.server.erfsb(LogLevel.Info, "Error while initializing session: {0}", new object[]
				{
					ex
				});
				lock (this.syncRoot)
				{
					this.sessions.Remove(sessionId);
				}
				return;
			}
			try
			{
				this.server.zvgvh(LogLevel.Info, this.serverType, sessionId, "Started on connection from {0}.", new object[]
				{
					remoteEndPoint
				});
				connection.mvrcm = this.server.LogWriter;
				// The close handler is subscribed before jrjlm is called; OnConnectionClosed does
				// nothing if the id has already been removed.
				connection.tgoea += this.OnConnectionClosed;
				connection.jrjlm();
			}
			catch (Exception ex)
			{
				lock (this.syncRoot)
				{
					this.sessions.Remove(sessionId);
				}
				SocketException socketException = ex as SocketException;
				// Errors that are not a SocketException count as code 0. The two codes tested next
				// are logged as a client abort and are not passed to pyxku.
				int errorCode = (socketException == null) ? 0 : jorsz.uzboo(socketException);
				if (errorCode == 10053 || errorCode == 10054)
				{
					this.server.zvgvh(LogLevel.Info, this.serverType, sessionId, "Connection from {0} aborted by client before negotiation.", new object[]
					{
						remoteEndPoint
					});
				}
				else
				{
					this.server.zvgvh(LogLevel.Info, this.serverType, sessionId, "Connection from {0} failed before negotiation: {1}", new object[]
					{
						remoteEndPoint,
						ex
					});
					this.server.pyxku(serverSession, this.serverType, ex);
				}
				this.server.zdape(serverSession);
			}
		}

		private void OnConnectionClosed(object sender, dosmh<Exception> e)
		{
			// Removing the id under the lock acts as a once-only guard: if it is already gone, for
			// example because the start-up catch in OnAccepted removed it, nothing is logged or
			// reported again.
			ncjxh connection = (ncjxh)sender;
			ServerSession serverSession = (ServerSession)connection.xxjcf;
			int sessionId = connection.bcbfo;
			lock (this.syncRoot)
			{
				if (!this.sessions.Remove(sessionId))
				{
					return;
				}
			}
			Exception error = e.ixmne;
			if (error != null)
			{
				SshException ex = error as SshException;
				// Errors are reported through pyxku unless they are SshException instances marked
				// IsSafe.
				if (ex == null || !ex.IsSafe)
				{
					this.server.pyxku(serverSession, this.serverType, e.ixmne);
				}
			}
			this.server.zvgvh(LogLevel.Info, this.serverType, sessionId, "Closed connection from {0}.", new object[]
			{
				serverSession.ClientEndPoint
			});
			this.server.zdape(serverSession);
		}

		/// <summary>
		/// Builds the connection around the shared handler, and sets the banner, authentication and
		/// session limits, keep-alive options and the parameters' evnrp result from the server
		/// settings at accept time.
		/// </summary>
		private ncjxh CreateConnection(Socket socket, int sessionId)
		{
			sfnry connection = new sfnry(socket, this.serverType, this.serverId, sessionId, this.handler);
			connection.aogyi = this.server.Settings.Banner;
			connection.tsesm = this.parameters.evnrp();
			connection.poeur = this.server.Settings.MaxAuthenticationAttempts;
			connection.inpkw = this.server.Settings.MaxSessionTransferredBytes;
			connection.ciwmz = this.server.Settings.MaxSessionDuration;
			connection.ngiyz = this.server.Settings.MaxIdleDuration;
			connection.owsyh = this.server.Settings.MaxAuthenticationDuration;
			connection.qanbb = this.server.Settings.IgnoreKeepAlive;
			connection.qobrf = this.server.Settings.KeepAlivePeriod;
			connection.fzfsf = this.server.Settings.sdisk;
			connection.alrhq = this.server.Settings.ouunw;
			return connection;
		}

		/// <summary>
		/// Splits off the Certificate flag. Without it, only keys that have no certificate match,
		/// by KeyAlgorithm; with it, only certificate-backed keys match, by the certificate's
		/// algorithm and curve. The first match in server.Keys wins, and null means none. Example:
		/// RSA | Certificate skips plain RSA keys and returns the first key whose certificate is
		/// RSA.
		/// </summary>
		private SshPrivateKey GetKey(SshHostKeyAlgorithm algorithm)
		{
			bool flag = (algorithm & SshHostKeyAlgorithm.Certificate) == SshHostKeyAlgorithm.Certificate;
			algorithm &= ~SshHostKeyAlgorithm.Certificate;
			foreach (SshPrivateKey current in this.server.Keys)
			{
				Certificate certificate = current.Certificate;
				if (certificate == null)
				{
					if (!flag && ((SshPublicKey)current).KeyAlgorithm == algorithm)
					{
						return current;
					}
				}
				else if (flag)
				{
					switch (certificate.KeyAlgorithm)
					{
					case KeyAlgorithm.RSA:
						if (algorithm == SshHostKeyAlgorithm.RSA)
						{
							return current;
						}
						break;
					case KeyAlgorithm.ECDsa:
						switch (certificate.pwdlp())
						{
						case "1.2.840.10045.3.1.7":
							if (algorithm == SshHostKeyAlgorithm.ECDsaNistP256)
							{
								return current;
							}
							break;
						case "1.3.132.0.34":
							if (algorithm == SshHostKeyAlgorithm.ECDsaNistP384)
							{
								return current;
							}
							break;
						case "1.3.132.0.35":
							if (algorithm == SshHostKeyAlgorithm.ECDsaNistP521)
							{
								return current;
							}
							break;
						}
						break;
					case KeyAlgorithm.DSA:
						if (algorithm == SshHostKeyAlgorithm.DSS)
						{
							return current;
						}
						break;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns a list built under the lock, leaving out the null placeholders of sessions that
		/// are still being set up.
		/// </summary>
		internal override IEnumerable<ServerSession> xtwnw()
		{
			List<ServerSession> list = new List<ServerSession>();
			lock (this.syncRoot)
			{
				foreach (ServerSession current in this.sessions.Values)
				{
					if (current != null)
					{
						list.Add(current);
					}
				}
			}
			return list;
		}
	}
}
