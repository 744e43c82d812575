/*
 * Hosts SSH server sessions. OnAccepted reserves a session id, builds a PWG transport with limits
 * from the server settings and starts it, and OnDisconnected drops the session again. Subsystem
 * modules are registered by SubsystemName: UW hands channel requests to the matching module, and
 * WW sends tunnel requests to a TunnelingModule. The nested Callbacks object is given to every
 * transport and answers key-exchange queries, turning the flags in JW into SSH algorithm name
 * lists and mapping names back to keys, hashes, ciphers and the zlib compressor. The sessions
 * dictionary is shared between threads and is only touched under lockObj.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Servers.Core;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// Core SSH server hosting.
	/// </summary>
	/// <exclude/>
	internal class RAC : ServerModuleHost
	{
		private readonly object lockObj = new object();
		private readonly Server server;
		/// <summary>
		/// Read once here: vcType goes to the log calls and to each PWG, and vcInstanceNumber only
		/// to PWG.
		/// </summary>
		private readonly Type vcType;
		private readonly int vcInstanceNumber;

		/// <summary>
		/// The last id handed out, changed only under lockObj.
		/// </summary>
		private int lastClientId;
		private SshParameters parameters;
		private DiffieHellmanParametersCache cache;
		/// <summary>
		/// Maps a session id to its ServerSession. An id maps to null between its reservation in
		/// OnAccepted and the creation of its transport, so readers must expect null values.
		/// </summary>
		private readonly Dictionary<int, ServerSession> sessions;
		private readonly Callbacks callbacks;
		private readonly Dictionary<string, SshSubsystemModule> subsystemModules;

		public RAC(Server server)
			: base(server)
		{
			this.server = server;
			this.vcType = this.server.GetType();
			this.vcInstanceNumber = this.server.DW;

			this.sessions = new Dictionary<int, ServerSession>();
			this.parameters = new SshParameters();
			this.callbacks = new Callbacks(server, this);

			this.subsystemModules = new Dictionary<string, SshSubsystemModule>();
		}

		/// <summary>
		/// Only SshSubsystemModule instances are accepted, at most one per SubsystemName, and the
		/// name is registered before base.Add runs.
		/// </summary>
		protected internal override void Add(ServerModule module)
		{
			SshSubsystemModule subsystemModule = module as SshSubsystemModule;
			if (subsystemModule == null)
				throw new NotSupportedException("This module cannot be hosted as an SSH subsystem.");

			if (subsystemModules.ContainsKey(subsystemModule.SubsystemName))
				throw new InvalidOperationException("Module of same kind is already bound.");

			subsystemModules.Add(subsystemModule.SubsystemName, subsystemModule);

			base.Add(module);
		}

		protected internal override bool Remove(ServerModule module)
		{
			// The name is dropped only when the base really removed the module, so removing an
			// unknown module leaves subsystemModules unchanged.
			bool result = base.Remove(module);
			if(result)
				subsystemModules.Remove(((SshSubsystemModule)module).SubsystemName);

			return result;
		}

		internal override FAC UW(ServerUser user, YNC session, string subsystemName)
		{
			// A null name is treated as the shell subsystem, so a request without a name goes to
			// the module registered as "shell".
			if (subsystemName == null)
				subsystemName = "shell";

			FAC result = null;

			SshSubsystemModule module;
			subsystemModules.TryGetValue(subsystemName, out module);
			if (module != null)
			{
				DAC request = new DAC(server, module, this, user);
				server.EW(Rebex.LogLevel.Info,
					vcType, session.LH, "Starting {0}({1}) subsystem.",
					module.GetType().Name, request.OW);
				result = module.Q(request);
			}

			// Null results both when no module is registered under the name and when Q returns
			// null, and both cases are logged as a rejection.
			if(result == null)
				server.EW(Rebex.LogLevel.Info, 
					vcType, session.LH, "Rejected '{0}' subsystem.", subsystemName);

			return result;
		}

		internal override bool WW(ServerUser user, YNC session, string host, int port, Action<FAC> vcAction)
		{
			SshSubsystemModule module;
			bool found = subsystemModules.TryGetValue("tunneling", out module);
			// The is-test also fails when nothing is registered under "tunneling" (module is then
			// null) or when that module has another type, and the request is then refused with
			// false.
			if (module is TunnelingModule)
			{
				int requestId = DAC.VW();
				server.EW(Rebex.LogLevel.Info,
					vcType, session.LH, "Starting {0}({1}) subsystem.",
					module.GetType().Name, requestId);
				return VAC.U(server, user, session, requestId, host, port, vcAction);
			}

			server.EW(Rebex.LogLevel.Info, 
				vcType, session.LH, "Rejected tunneling request to '{0}:{1}'. Tunneling not enabled.", host, port);
			return false;
		}

		internal override void HW()
		{
			// Z returns a separate list, so changes to sessions during this loop don't affect it.
			// Null entries are sessions still being set up and are skipped.
			foreach (ServerSession session in Z())
				if (session != null)
					session.Close();
		}

		/// <summary>
		/// Runs in two guarded phases. The first sets up the session and drops the reserved id on
		/// any failure, and the second starts the transport and also drops the id if starting
		/// fails. sessionId starts at -1 so the first catch can call Remove even before an id was
		/// reserved, since removing a missing key does nothing.
		/// </summary>
		protected internal override void OnAccepted(Socket socket)
		{
			int sessionId = -1;
			EndPoint remoteEP;
			YNC transport;

			try
			{
				remoteEP = socket.RemoteEndPoint;
				server.EW(Rebex.LogLevel.Info, "Accepted connection from {0}.", remoteEP);

				ConnectingEventArgs args = new ConnectingEventArgs(remoteEP);
				this.server.RW(args);
				// If the ConnectingEventArgs passed to RW has Accept cleared, the socket is closed
				// and no id is reserved.
				if (!args.Accept)
				{
					server.EW(Rebex.LogLevel.Info, "Rejecting connection from {0}.", remoteEP);
					socket.Close();
					return;
				}

				// The mask keeps ids in 0..1048575: from 1048575 the next value is 1048576 &
				// 1048575 = 0. The loop skips ids that are still in the dictionary.
				lock (lockObj)
				{
					// increment sessionId and wrap to zero
					do { this.lastClientId = (lastClientId + 1) & (1024 * 1024 - 1); }
					while (this.sessions.ContainsKey(lastClientId));
					sessionId = lastClientId;
					// A null placeholder reserves the id before the transport exists, so another
					// accept running at the same time cannot take the same id.
					this.sessions.Add(sessionId, null);
				}
				transport = this.CreateTransport(socket, sessionId);

				if (transport == null)
					throw new NotSupportedException("Unsupported protocol.");

				// The finished session replaces the placeholder under the lock, so Z and B see
				// either null or the complete session.
				lock (lockObj)
					this.sessions[sessionId] = new ServerSession(transport);
			}
			catch (Exception e)
			{
				this.server.EW(Rebex.LogLevel.Error, "Error while initializing session: {0}", e);
				lock (lockObj)
					this.sessions.Remove(sessionId);
				return;
			}

			try
			{
				this.server.EW(Rebex.LogLevel.Error, 
					vcType, sessionId, "Started on connection from {0}.", remoteEP);

				// RH and the CH handler are set before EH is called, so OnDisconnected is attached
				// for anything raised from EH onward.
				transport.RH = this.server.LogWriter;
				transport.CH += OnDisconnected;
				transport.EH();
			}
			catch (Exception e)
			{
				lock (lockObj)
					this.sessions.Remove(sessionId);

				// Socket errors whose KZC.U code is one of the two listed values are logged as a
				// client abort and return without the KW call. Every other exception goes to KW.
				if (e as SocketException != null)
				{
					int se = KZC.U((SocketException)e);
					if (se == 10053 || se == 10054)
					{
						server.EW(Rebex.LogLevel.Error, 
							vcType, sessionId, "Connection from {0} aborted by client before negotiation.", remoteEP);
						return;
					}
				}

				this.server.KW(sessionId, vcType, e);
			}
		}

		/// <summary>
		/// The session is removed first, under the lock. Only then is a non-null exception passed
		/// to KW, and DisconnectedEventArgs built from the transport's IH passed to YW.
		/// </summary>
		private void OnDisconnected(object sender, ValueEventArgs<Exception> args)
		{
			YNC session = (YNC)sender;
			int sessionId = session.LH;
			EndPoint remoteEP;

			lock (lockObj)
			{
				this.sessions.Remove(sessionId);
			}

			if (args.Value != null)
				this.server.KW(sessionId, this.vcType, args.Value);

			remoteEP = session.IH;
			server.EW(Rebex.LogLevel.Error,
				vcType, sessionId, "Closed connection from {0}.", remoteEP);

			DisconnectedEventArgs disconnectedArgs =	new DisconnectedEventArgs(remoteEP);
			this.server.YW(disconnectedArgs);


		}

		/// <summary>
		/// Settings are read once per connection, so each PWG keeps the banner, attempt limit, byte
		/// limit and duration it got at creation.
		/// </summary>
		private YNC CreateTransport(Socket transportSocket, int sessionId)
		{
			PWG session = new PWG(transportSocket, vcType, vcInstanceNumber, sessionId, callbacks);
			session.IG = server.Settings.Banner;
			session.TG = server.Settings.MaxAuthenticationAttempts;
			session.RC = server.Settings.MaxSessionTransferredBytes;
			session.IC = server.Settings.MaxSessionDuration;

			return session;
		}

		/// <summary>
		/// Returns the first key in server.Keys with the given algorithm, or null if there is none.
		/// KAC.D uses it to turn a host key name into a key.
		/// </summary>
		private SshPrivateKey FindKey(SshHostKeyAlgorithm algorithm)
		{
			foreach (SshPrivateKey key in server.Keys)
				if (key.KeyAlgorithm == algorithm)
					return key;
			return null;
		}

		internal DiffieHellmanParametersCache XW
		{
			get { return this.cache; }
			// A null assignment is replaced by a new default cache.
			set { this.cache = value ?? new DiffieHellmanParametersCache(); }
		}

		internal SshParameters JW
		{
			get { return this.parameters; }
			// Null becomes a fresh SshParameters, and the constructor sets an initial value, so JW
			// never returns null, which the Callbacks methods depend on when they dereference it.
			set { this.parameters = value ?? new SshParameters(); }
		}

		internal override IEnumerable<ServerSession> Z()
		{
			// Copies the values under the lock so callers can enumerate without holding it. The
			// copy may contain null placeholders.
			var sessions = new List<ServerSession>();

			lock (lockObj)
				foreach (ServerSession session in this.sessions.Values)
					sessions.Add(session);

			return sessions;
		}

		internal override ServerSession B(int connectionId)
		{
			lock (lockObj)
			{
				ServerSession session;
				// Returns null both for an unknown id and for an id whose session is still being
				// created.
				if (this.sessions.TryGetValue(connectionId, out session))
					return session;
			}
			return null;
		}

		/// <summary>
		/// Reads host.JW on every call instead of keeping a copy, so a new SshParameters applies to
		/// all calls made after it is set.
		/// </summary>
		private class Callbacks : YAC, KAC
		{
			private readonly Server server;
			private readonly RAC host;

			public Callbacks(Server server, RAC host)
			{
				this.server = server;
				this.host = host;
			}


			bool KAC.O(int bitSize, out DiffieHellmanParameters result)
			{
				SshParameters parameters = host.JW;
				// Sizes below MinimumDiffieHellmanKeySize are refused with false and default
				// parameters. With a minimum of 2048, a request for 1024 fails.
				if (bitSize < parameters.MinimumDiffieHellmanKeySize)
				{
					result = default(DiffieHellmanParameters);
					return false;
				}

				result = host.XW.GetDiffieHellmanParameters(bitSize);
				return true;
			}

			int[] KAC.V()
			{
				return host.XW.GetSupportedKeySizes((int)host.JW.MinimumDiffieHellmanKeySize);
			}

			String[] KAC.L()
			{
				SshParameters spm = host.JW;

				bool sha2va = HashingAlgorithm.IsSupported(HashingAlgorithmId.SHA256);
				List<String> result = new List<string>();
				SshHostKeyAlgorithm processedAlgorithms = SshHostKeyAlgorithm.Undefined;

				foreach (SshPrivateKey key in server.Keys)
				{
					SshPrivateKey privateKey = key;
					SshHostKeyAlgorithm algorithm2 = privateKey.KeyAlgorithm;

					// processedAlgorithms records each algorithm already seen, so a second key of
					// the same algorithm adds no names. The mask with HostKeyAlgorithms comes
					// after that record, so a disabled algorithm is marked as seen but yields no
					// names.
					if ((processedAlgorithms & algorithm2) != 0)
						continue;

					processedAlgorithms |= algorithm2;
					algorithm2 &= spm.HostKeyAlgorithms;

					if ((algorithm2 & SshHostKeyAlgorithm.Rsa) != 0)
					{
						result.Add("ssh-rsa");
						if (sha2va)
							result.Add("ssh-rsa-sha256@ssh.com");
					}

					if ((algorithm2 & SshHostKeyAlgorithm.Dss) != 0)
						result.Add("ssh-dss");

					if ((algorithm2 & SshHostKeyAlgorithm.Certificate) != 0)
					{
						// The certificate name depends on the certificate's own key algorithm, and
						// any other key algorithm adds no name.
						switch (privateKey.GetCertificate().KeyAlgorithm)
						{
							case Rebex.Security.Certificates.KeyAlgorithm.Rsa:
								result.Add("x509v3-sign-rsa");
								if (sha2va)
									result.Add("x509v3-sign-rsa-sha256@ssh.com");
								break;
							case Rebex.Security.Certificates.KeyAlgorithm.Dss:
								result.Add("x509v3-sign-dss");
								break;
						}
					}
				}

				return result.ToArray();
			}

			SshPrivateKey KAC.D(string name, out Rebex.Security.Certificates.SignatureHashAlgorithm outHash)
			{
				outHash = Rebex.Security.Certificates.SignatureHashAlgorithm.Sha1;

				switch (name)
				{
					case "ssh-rsa-sha256@ssh.com":
						outHash = Rebex.Security.Certificates.SignatureHashAlgorithm.Sha256;
						return host.FindKey(SshHostKeyAlgorithm.Rsa);
					case "ssh-rsa":
						return host.FindKey(SshHostKeyAlgorithm.Rsa);
					case "ssh-dss":
						return host.FindKey(SshHostKeyAlgorithm.Dss);

					case "x509v3-sign-rsa-sha256@ssh.com":
						outHash = Rebex.Security.Certificates.SignatureHashAlgorithm.Sha256;
						// All three certificate names map to the single certificate key, whose key
						// algorithm decided in L which of them were offered.
						return host.FindKey(SshHostKeyAlgorithm.Certificate);
					case "x509v3-sign-rsa":
					case "x509v3-sign-dss":
						return host.FindKey(SshHostKeyAlgorithm.Certificate);
				}

				return null;
			}


			AZC YAC.Q(YNC session)
			{
				// A new USC is created for each transport session.
				return new USC(server, host, session);
			}


			KAC YAC.C()
			{
				// The same Callbacks object serves as both YAC and KAC.
				return this;
			}

			string[] KAC.T()
			{
				SshParameters spm = host.JW;
				string[] parameterAvailable = spm.GetEncryptionAlgorithms();

				var result = new List<string>();

				// Names are added CTR first, then CBC, then arcfour. The CTR and CBC families each
				// need both their mode flag and their algorithm flag, while arcfour needs only its
				// algorithm flag.
				if ((spm.EncryptionModes & SshEncryptionMode.Ctr) != 0)
				{
					if ((spm.EncryptionAlgorithms & SshEncryptionAlgorithm.Aes) != 0)
						result.AddRange(new String[] { "aes256-ctr", "aes192-ctr", "aes128-ctr" });
					if ((spm.EncryptionAlgorithms & SshEncryptionAlgorithm.TripleDES) != 0)
						result.AddRange(new String[] { "3des-ctr" });
					if ((spm.EncryptionAlgorithms & SshEncryptionAlgorithm.Twofish) != 0)
						result.AddRange(new String[] { "twofish256-ctr", "twofish192-ctr", "twofish128-ctr" });
					if ((spm.EncryptionAlgorithms & SshEncryptionAlgorithm.Blowfish) != 0)
						result.AddRange(new String[] { "blowfish-ctr" });
				}

				if ((spm.EncryptionModes & SshEncryptionMode.Cbc) != 0)
				{
					if ((spm.EncryptionAlgorithms & SshEncryptionAlgorithm.Aes) != 0)
						result.AddRange(new String[] { "aes256-cbc", "aes192-cbc", "aes128-cbc" });
					if ((spm.EncryptionAlgorithms & SshEncryptionAlgorithm.TripleDES) != 0)
						result.AddRange(new String[] { "3des-cbc" });
					if ((spm.EncryptionAlgorithms & SshEncryptionAlgorithm.Twofish) != 0)
						result.AddRange(new String[] { "twofish256-cbc", "twofish192-cbc", "twofish128-cbc", "twofish-cbc" });
					if ((spm.EncryptionAlgorithms & SshEncryptionAlgorithm.Blowfish) != 0)
						result.AddRange(new String[] { "blowfish-cbc" });
				}

				if ((spm.EncryptionAlgorithms & SshEncryptionAlgorithm.Arc) != 0)
				{
					result.AddRange(new String[] { "arcfour256", "arcfour128" });
					// Plain arcfour is added only when GetEncryptionAlgorithms lists it
					// explicitly.
					if (parameterAvailable != null && Array.IndexOf<string>(parameterAvailable, "arcfour") >= 0)
						result.Add("arcfour");
				}

				// When GetEncryptionAlgorithms returns a list, the result keeps only names found
				// in both lists, in that list's order. Available {"aes128-ctr", "3des-cbc"} with
				// only AES and CTR enabled leaves just aes128-ctr.
				if (parameterAvailable != null)
				{
					List<string> availableResult = new List<string>();
					foreach (string s in parameterAvailable) if (result.Contains(s)) availableResult.Add(s);
					result = availableResult;
				}

				return result.ToArray();
			}

			Rebex.Security.Cryptography.LPC KAC.I(string algorithm, bool encrypt)
			{
				// A null name gives null instead of a cipher object.
				if (algorithm == null)
					return null;

				return new Rebex.Security.Cryptography.LPC(algorithm, encrypt);
			}

			string[] KAC.R()
			{
				SshParameters parameters = host.JW;

				List<string> algos = new List<string>();
				// hmac-sha1 depends only on its flag, while MD5 and the SHA-2 MACs also need
				// HashingAlgorithm.IsSupported to report the hash.
				if ((parameters.MacAlgorithms & SshMacAlgorithm.Sha1) != 0)
					algos.Add("hmac-sha1");
				if (HashingAlgorithm.IsSupported(HashingAlgorithmId.Md5))
					if ((parameters.MacAlgorithms & SshMacAlgorithm.Md5) != 0)
						algos.Add("hmac-md5");
				if (HashingAlgorithm.IsSupported(HashingAlgorithmId.SHA256))
				{
					if ((parameters.MacAlgorithms & SshMacAlgorithm.Sha256) != 0)
						algos.Add("hmac-sha2-256");
					if ((parameters.MacAlgorithms & SshMacAlgorithm.Sha512) != 0)
						algos.Add("hmac-sha2-512");
				}
				return algos.ToArray();
			}

			HashingAlgorithm KAC.Z(string algorithm, out int trunc)
			{
				HashingAlgorithmId id;
				// trunc is set to each hash's full output size in bytes (20, 16, 32, 64). Unknown
				// names give null with trunc 0.
				switch (algorithm)
				{
					case "hmac-sha1":
						trunc = 20;
						id = HashingAlgorithmId.SHA1;
						break;
					case "hmac-md5":
						trunc = 16;
						id = HashingAlgorithmId.Md5;
						break;
					case "hmac-sha2-256":
						trunc = 32;
						id = HashingAlgorithmId.SHA256;
						break;
					case "hmac-sha2-512":
						trunc = 64;
						id = HashingAlgorithmId.SHA512;
						break;
					default:
						trunc = 0;
						return null;
				}

				HashingAlgorithm hmac = new HashingAlgorithm(id);
				hmac.KeyMode = HashingAlgorithmKeyMode.Hmac;
				return hmac;
			}


			String[] KAC.J()
			{
				var parameters = host.JW;

				List<string> algos = new List<string>();

				// Listed in this order: SHA-256 group exchange (only when SHA-256 is supported),
				// SHA-1 group exchange, group14, group1.
				if (HashingAlgorithm.IsSupported(HashingAlgorithmId.SHA256))
					if ((parameters.KeyExchangeAlgorithms & SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSha256) != 0)
						algos.Add("diffie-hellman-group-exchange-sha256");

				if ((parameters.KeyExchangeAlgorithms & SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSha1) != 0)
					algos.Add("diffie-hellman-group-exchange-sha1");

				if ((parameters.KeyExchangeAlgorithms & SshKeyExchangeAlgorithm.Group14Sha1) != 0)
					algos.Add("diffie-hellman-group14-sha1");

				if ((parameters.KeyExchangeAlgorithms & SshKeyExchangeAlgorithm.Group1Sha1) != 0)
					algos.Add("diffie-hellman-group1-sha1");

				return algos.ToArray();
			}

			HashingAlgorithm KAC.M(string name)
			{
				HashingAlgorithmId id;
				// All three SHA-1 exchanges use SHA1, and unknown names return null.
				switch (name)
				{
					case "diffie-hellman-group1-sha1":
					case "diffie-hellman-group14-sha1":
					case "diffie-hellman-group-exchange-sha1":
						id = HashingAlgorithmId.SHA1;
						break;
					case "diffie-hellman-group-exchange-sha256":
						id = HashingAlgorithmId.SHA256;
						break;
					default:
						return null;
				}

				return new HashingAlgorithm(id);
			}


			string[] KAC.B()
			{
				SshParameters parameters = host.JW;

				List<string> algos = new List<string>();
				// none is always offered, and first; zlib is added only when Compression is set.
				algos.Add("none");
				if (parameters.Compression)
					algos.Add("zlib");

				return algos.ToArray();
			}

			EAC KAC.A(string algorithm, bool isServerSide)
			{
				// Any name other than zlib, including none, gives null. Each call for zlib gets a
				// new LocalZlib at level 5.
				if (algorithm != "zlib")
					return null;

				return new LocalZlib(5);
			}

			/// <summary>
			/// One instance serves both directions: M inflates incoming data into
			/// decompressionBuffer and O deflates into the caller's output, each creating its
			/// engine on first use. M returns the instance's own decompressionBuffer, which the
			/// next M or O call reuses, so its content must be taken before calling again.
			/// </summary>
			private class LocalZlib : EAC
			{
				private readonly Rebex.IO.ZZC decompressionBuffer;
				private readonly int compressionLevel;

				private Rebex.IO.Compression.SPC compressor;
				private Rebex.IO.Compression.APC decompressor;

				private bool headerRead;

				public LocalZlib(int compressionLevel)
				{
					this.decompressionBuffer = new Rebex.IO.ZZC();
					this.compressionLevel = compressionLevel;
				}

				public Rebex.IO.ZZC M(Rebex.IO.ZZC data)
				{
					if (decompressor == null)
						decompressor = new Rebex.IO.Compression.APC();

					if (!headerRead)
					{
						data.A();
						byte dummy = data.A();
						headerRead = true;
					}

					decompressionBuffer.L();

					decompressor.LC(data.R(), data.T, data.D - data.T,
						Rebex.IO.Compression.UZC.U);

					while (true)
					{
						int read = decompressor.DC(decompressionBuffer.R(),
							decompressionBuffer.T,
							decompressionBuffer.I - decompressionBuffer.T);

						decompressionBuffer.T += read;
						if (decompressor.VC == Rebex.IO.Compression.WZC.U)
						{
							decompressionBuffer.T = 0;
							return decompressionBuffer;
						}

						decompressionBuffer.WW(decompressionBuffer.I + 4096);
					}
				}

				public void O(Rebex.IO.EZC input, Rebex.IO.ZZC output)
				{
					if (compressor == null)
						compressor = new Rebex.IO.Compression.SPC(compressionLevel);

					// The two zlib stream header bytes are written only once per instance, ahead
					// of the first compressed data.
					if (!headerRead)
					{
						output.GW(0x78);
						output.GW(0x9c);
						headerRead = true;
					}

					decompressionBuffer.L();

					input.SH(decompressionBuffer);

					compressor.LC(decompressionBuffer.R(), 0, decompressionBuffer.D,
						Rebex.IO.Compression.UZC.W);
					while (true)
					{
						int written = compressor.DC(output.R(), output.T, output.I - output.T);
						output.T += written;

						if (compressor.VC == Rebex.IO.Compression.WZC.U)
							break;

						output.WW(output.I + 4096);
					}
				}
			}
		}

	}
}
