/*
 * Accepts SSH connections for a server, gives each one a session id and a protocol instance, and
 * routes subsystem and tunneling requests to registered modules. OnAccepted reserves an id in the
 * shared sessions dictionary under the synchronization lock, builds a ServerSshProtocol through
 * CreateProtocol, maps the resulting ServerSession to that id and starts it; Protocol_Closed
 * removes the entry once the protocol closes. The nested ProtocolHandler answers the protocol's
 * negotiation queries (key exchange, host keys, ciphers, MACs, compression) from the current
 * Parameters and the server's Keys, and creates connection handlers. Modules are kept by subsystem
 * name, and GetSubsystem wraps each request in a new SshRequest before asking the module for a
 * session.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Rebex.Net.Protocols.Ssh;
using Rebex.Net.Servers.Core;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.IO.Compression;
using Rebex.IO;

namespace Rebex.Net.Servers
{
	/// <summary>
	/// Represents an SSH backend module, accepting and processing incoming SSH/SFTP requests.
	/// </summary>
	internal class SshServerModuleHost : ServerModuleHost
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SshServerModuleHost"/> class.
		/// </summary>
		public SshServerModuleHost(Server server)
			: base(server)
		{
			synchronization = new object();
			this.server = server;
			serverType = this.server.GetType();

			// The connection limit is copied once at construction and handed to every protocol
			// instance, so later changes on the server have no effect here.
			limit = this.server.MaxConnectionCount;

			sessions = new Dictionary<int, ServerSession>();

			parameters = new SshParameters();

			// initialize modules

			protocolProvider = new ProtocolHandler(server, this);
			subsystems = new Dictionary<string, SshSubsystemModule>();
		}

		/// <summary>
		/// Raised when a new connection is accepted for further negotiation.
		/// </summary>
		protected internal override void OnAccepted(Socket socket)
		{
			// Stays -1 if an exception occurs before an id is reserved; removing -1 in the catch
			// below then matches no entry.
			int sessionId = -1;

			EndPoint remoteEP;
			SshProtocol sshProtocol;
			ServerSession session;

			try
			{
				remoteEP = socket.RemoteEndPoint;
				server.Log(LogLevel.Debug, "Accepted connection from {0}.", remoteEP);

				if(!server.OnVerifyConnection(remoteEP))
				{
					server.Log(LogLevel.Debug, "Rejecting connection from {0}.", remoteEP);
					socket.Close();
					return;
				}

				// generate session id
				lock(synchronization)
				{
					do
					{
						// Ids wrap within 20 bits, and any id still in the dictionary is skipped.
						// Example: after 1048575 (0xFFFFF) the next candidate is 1048576 & 0xFFFFF
						// = 0, used only if 0 is free.
						this.id = (id + 1) & 0xFFFFF;
					}
					while(sessions.ContainsKey(id));
					sessionId = this.id;

					// A null placeholder reserves the id while the protocol is built outside the
					// lock, so a concurrent accept cannot pick the same id.
					sessions.Add(sessionId, null);
				}

				// create protocol instance
				sshProtocol = CreateProtocol(socket, sessionId);
				if(sshProtocol == null)
				{
					throw new NotSupportedException("Unsupported protocol.");
				}

				session = new ServerSession(sshProtocol);
				sshProtocol.Context = session;

				// map session id
				lock(synchronization)
				{
					// The placeholder is replaced only after the protocol and session exist. Any
					// failure before this point removes the reservation in the catch.
					sessions[sessionId] = session;
				}
			}
			catch(Exception e)
			{
				// cannot instantiate protocol or add to sessions
				server.Log(LogLevel.Info, "Error while initializing session: {0}", e);

				lock(synchronization)
				{
					sessions.Remove(sessionId);
				}

				return;
			}

			// start protocol processing
			try
			{
				server.Log(LogLevel.Info, serverType, sessionId, "Started on connection from {0}.", remoteEP);

				sshProtocol.LogWriter = server.LogWriter;
				// Closed is subscribed before Start so that a close during startup still reaches
				// Protocol_Closed.
				sshProtocol.Closed += new EventHandler<ValueEventArgs<Exception>>(Protocol_Closed);
				sshProtocol.Start();
			}
			catch(Exception e)
			{
				// cannot start protocol processing
				lock(synchronization)
				{
					// A failure to start frees the id right away, because Protocol_Closed may
					// never run for this protocol.
					sessions.Remove(sessionId);
				}

				// detect failure on network level
				SocketException se = e as SocketException;
				int socketError = se != null ? se.GetSocketError() : 0;
				// For these two socket error codes the failure is only logged at Info level; any
				// other failure is reported through OnAfterSession with the exception.
				if(socketError == 10053 || socketError == 10054)
				{
					// connection aborted before negotiation by client
					server.Log(LogLevel.Info, serverType, sessionId, "Connection from {0} aborted by client before negotiation.", remoteEP);
				}
				else
				{
					server.OnAfterSession(session, serverType, e);
				}
			}
		}

		/// <summary>
		/// Called when session is closed by client or by error.
		/// </summary>
		private void Protocol_Closed(object sender, ValueEventArgs<Exception> e)
		{
			SshProtocol sshProtocol = (SshProtocol)sender;
			ServerSession session = (ServerSession)sshProtocol.Context;
			// The protocol's ID is the sessionId passed to ServerSshProtocol in CreateProtocol, so
			// it is the dictionary key reserved in OnAccepted.
			int sessionId = sshProtocol.ID;

			// remove session
			lock(synchronization)
			{
				sessions.Remove(sessionId);
			}

			// The overload that takes an exception is called only on an error close. The plain
			// overload below runs for every close, after logging.
			if(e.Value != null)
			{
				server.OnAfterSession(session, serverType, e.Value);
			}

			server.Log(LogLevel.Info, serverType, sessionId, "Closed connection from {0}.", session.ClientEndPoint);
			server.OnAfterSession(session);
		}

		/// <summary>
		/// Creates the SSH protocol instance for an accepted connection.
		/// </summary>
		private SshProtocol CreateProtocol(Socket socket, int sessionId)
		{
			ServerSshProtocol sshProtocol = new ServerSshProtocol(socket, serverType, limit, sessionId, protocolProvider);
			sshProtocol.Banner = server.Settings.Banner;
			// The version string is produced by Parameters, using the "SSH-2.0-" prefix and this
			// assembly's version info.
			sshProtocol.ClientVersion = parameters.GetVersion("SSH-2.0-", VersionInfo.GetVersion(GetType()));
			sshProtocol.MaxAuthenticationAttempts = server.Settings.MaxAuthenticationAttempts;
			sshProtocol.MaxSessionTransferredBytes = server.Settings.MaxSessionTransferredBytes;
			sshProtocol.MaxSessionDuration = server.Settings.MaxSessionDuration;

			return sshProtocol;
		}

		/// <summary>
		/// Represents SSH protocol handler.
		/// </summary>
		private class ProtocolHandler : SshProtocolProvider, SshContextProvider
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="ProtocolHandler"/> class.
			/// </summary>
			public ProtocolHandler(Server server, SshServerModuleHost serverBackend)
			{
				this.server = server;
				this.serverBackend = serverBackend;
			}

			private readonly Server server;
			private readonly SshServerModuleHost serverBackend;

			bool SshContextProvider.GetDiffieHellmanParameters(int keySize, out DiffieHellmanParameters parameters)
			{
				SshParameters sshParameters = serverBackend.Parameters;
				// Requests below the configured minimum key size are refused, and parameters is
				// left at its default value.
				if(keySize < sshParameters.MinimumDiffieHellmanKeySize)
				{
					// key size too small per server option
					parameters = default(DiffieHellmanParameters);
					return false;
				}

				// read from cache
				parameters = serverBackend.DiffieHellmanParametersCache.GetDiffieHellmanParameters(keySize);

				return true;
			}

			int[] SshContextProvider.GetSupportedDiffieHellmanSizes()
			{
				// Only sizes at or above the configured minimum are offered, matching the check in
				// GetDiffieHellmanParameters.
				return serverBackend.DiffieHellmanParametersCache.GetSupportedKeySizes(serverBackend.Parameters.MinimumDiffieHellmanKeySize);
			}

			string[] SshContextProvider.GetHostKeyAlgorithms()
			{
				SshParameters sshParameters = serverBackend.Parameters;

				SshHostKeyAlgorithm keyTypes = SshHostKeyAlgorithm.None;
				SshHostKeyAlgorithm certTypes = SshHostKeyAlgorithm.None;

				// gather available key/certificate types
				foreach(SshPrivateKey key in server.Keys)
				{
					Certificate certificate = key.Certificate;
					// Keys without a certificate add their own algorithm flags to the key set.
					if(certificate == null)
					{
						// key only
						keyTypes |= key.KeyAlgorithm;
						continue;
					}

					// A certificate adds RSA or DSS to the certificate set; any other certificate
					// algorithm adds nothing.
					switch(certificate.KeyAlgorithm)
					{
						case Security.Certificates.KeyAlgorithm.RSA:
							certTypes |= SshHostKeyAlgorithm.RSA;
							break;
						case Security.Certificates.KeyAlgorithm.DSA:
							certTypes |= SshHostKeyAlgorithm.DSS;
							break;
					}
				}

				// complete the list
				return sshParameters.GetPreferredHostKeyAlgorithms(false, keyTypes, certTypes);
			}

			HostKeyAlgorithm SshContextProvider.GetHostKey(string name)
			{
				// The name is also kept in HostKeyAlgorithmImpl so that signing uses the
				// negotiated algorithm name.
				SshPrivateKey key = SelectHostKey(name);
				return new HostKeyAlgorithmImpl(key, name);
			}

			/// <summary>
			/// Gets key to be used as host key. Algorithm name must be one of names returned by GetHostKeyAlgorithms().
			/// </summary>
			/// <param name="name">Host key algorithm name.</param>
			/// <returns>Server instance representing key to be used as host key.</returns>
			private SshPrivateKey SelectHostKey(string name)
			{
				// Each group of names maps to one key-type flag, with the Certificate flag added
				// for x509v3 names. Unlisted names return null.
				switch(name)
				{
					// RSA Keys

					case "rsa-sha2-512":
					case "rsa-sha2-256":
					case "ssh-rsa-sha256@ssh.com":
					case "ssh-rsa":
						return SelectKey(SshHostKeyAlgorithm.RSA);

					// DSA Keys

					case "ssh-dss":
						return SelectKey(SshHostKeyAlgorithm.DSS);

					// RSA Certificates

					case "x509v3-sign-rsa-sha256@ssh.com":
					case "x509v3-sign-rsa":
						return SelectKey(SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate);

					// DSA Certificates

					case "x509v3-sign-dss":
						return SelectKey(SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate);

					// ED25519 Keys

					case "ssh-ed25519":
						return SelectKey(SshHostKeyAlgorithm.ED25519);

					// ECDSA Keys

					case "ecdsa-sha2-nistp256":
						return SelectKey(SshHostKeyAlgorithm.ECDsaNistP256);

					case "ecdsa-sha2-nistp384":
						return SelectKey(SshHostKeyAlgorithm.ECDsaNistP384);

					case "ecdsa-sha2-nistp521":
						return SelectKey(SshHostKeyAlgorithm.ECDsaNistP521);

					// UNKNOWN
					default:
						return null;
				}
			}

			/// <summary>
			/// Returns first key matching specified alogirthms. Certificate-key selection is preffered before key-only.
			/// </summary>
			/// <param name="keyType">Key algorithms that can be used.</param>
			private SshPrivateKey SelectKey(SshHostKeyAlgorithm keyType)
			{
				// The Certificate flag only picks between the two branches below and is cleared
				// before algorithms are compared. Example: for "x509v3-sign-rsa", keyType is RSA
				// with useCertificate true, so bare keys are skipped and the first key whose
				// certificate is RSA is returned.
				bool useCertificate = keyType.HasFlag(SshHostKeyAlgorithm.Certificate);
				keyType &= ~SshHostKeyAlgorithm.Certificate;

				// Keys are searched in the order of server.Keys, and the first match wins.
				foreach(SshPrivateKey key in serverBackend.server.Keys)
				{
					Certificate certificate = key.Certificate;
					if(certificate == null)
					{
						// key-only
						if(useCertificate || key.KeyAlgorithm != keyType)
							continue;

						return key;
					}

					// using certificates, match key/certificate type
					if(!useCertificate)
						continue;

					switch(certificate.KeyAlgorithm)
					{
						case Security.Certificates.KeyAlgorithm.RSA:
							if(keyType == SshHostKeyAlgorithm.RSA)
								return key;

							break;
						case Security.Certificates.KeyAlgorithm.DSA:
							if(keyType == SshHostKeyAlgorithm.DSS)
								return key;

							break;
					}
				}

				return null;
			}

			SshConnectionHandler SshProtocolProvider.CreateConnectionHandler(SshProtocol protocol)
			{
				// Context was set to the ServerSession in OnAccepted, so the cast holds for
				// protocols created by this host.
				ServerSession session = (ServerSession)protocol.Context;
				return new ServerConnectionHandler(server, serverBackend, session);
			}

			SshContextProvider SshProtocolProvider.GetContextProvider()
			{
				return this;
			}

			/// <summary>
			/// Gets list of encryptions, formatted as string array using both CBC and CTR.
			/// </summary>
			string[] SshContextProvider.GetEncryptionAlgorithms()
			{
				SshParameters sshParameters = serverBackend.Parameters;
				string[] availableAlgorithms = sshParameters.GetEncryptionAlgorithms();

				List<string> result = new List<string>();

				// Candidates are gathered in a fixed order: all CTR ciphers, then CBC, then RC4,
				// each only if both its mode flag and its algorithm flag are enabled. Example:
				// with only CBC and AES enabled, the list is aes256-cbc, aes192-cbc, aes128-cbc.
				if((sshParameters.EncryptionModes & SshEncryptionMode.CTR) != 0)
				{
					if((sshParameters.EncryptionAlgorithms & SshEncryptionAlgorithm.AES) != 0)
						result.AddRange(new string[] { "aes256-ctr", "aes192-ctr", "aes128-ctr" });
					if((sshParameters.EncryptionAlgorithms & SshEncryptionAlgorithm.TripleDES) != 0)
						result.AddRange(new string[] { "3des-ctr" });
					if((sshParameters.EncryptionAlgorithms & SshEncryptionAlgorithm.Twofish) != 0)
						result.AddRange(new string[] { "twofish256-ctr", "twofish192-ctr", "twofish128-ctr" });
					if((sshParameters.EncryptionAlgorithms & SshEncryptionAlgorithm.Blowfish) != 0)
						result.AddRange(new string[] { "blowfish-ctr" });
				}

				if((sshParameters.EncryptionModes & SshEncryptionMode.CBC) != 0)
				{
					if((sshParameters.EncryptionAlgorithms & SshEncryptionAlgorithm.AES) != 0)
						result.AddRange(new string[] { "aes256-cbc", "aes192-cbc", "aes128-cbc" });
					if((sshParameters.EncryptionAlgorithms & SshEncryptionAlgorithm.TripleDES) != 0)
						result.AddRange(new string[] { "3des-cbc" });
					if((sshParameters.EncryptionAlgorithms & SshEncryptionAlgorithm.Twofish) != 0)
						result.AddRange(new string[] { "twofish256-cbc", "twofish192-cbc", "twofish128-cbc", "twofish-cbc" });
					if((sshParameters.EncryptionAlgorithms & SshEncryptionAlgorithm.Blowfish) != 0)
						result.AddRange(new string[] { "blowfish-cbc" });
				}

				if((sshParameters.EncryptionAlgorithms & SshEncryptionAlgorithm.RC4) != 0)
				{
					result.AddRange(new string[] { "arcfour256", "arcfour128" });
					// Plain "arcfour" is offered only when Parameters lists it explicitly, unlike
					// the 256 and 128 variants.
					if(availableAlgorithms != null && Array.IndexOf(availableAlgorithms, "arcfour") >= 0)
						result.Add("arcfour");
				}

				// select available ones
				if(availableAlgorithms != null)
				{
					List<string> selection = new List<string>();
					// When Parameters lists algorithms, the result keeps only the candidates found
					// in that list, in that list's order; a name there that was not gathered above
					// is dropped.
					foreach(string availableAlgorithm in availableAlgorithms)
					{
						if(result.Contains(availableAlgorithm))
							selection.Add(availableAlgorithm);
					}

					result = selection;
				}

				// bye
				return result.ToArray();
			}

			CryptoTransform SshContextProvider.CreateEncryption(string name, bool encryption)
			{
				if(name == null)
					return null;

				return new CryptoTransform(name, encryption);
			}

			/// <summary>
			/// Gets list of MAC algorithms, formatted as string array.
			/// </summary>
			string[] SshContextProvider.GetMacAlgorithms()
			{
				SshParameters sshParameters = serverBackend.Parameters;
				return sshParameters.PreferredMacs(false);
			}

			HashingAlgorithm SshContextProvider.CreateMac(string name, out int size)
			{
				HashingAlgorithmId id;

				switch(name)
				{
					case "hmac-sha1":
						// The size is the MAC length in bytes, equal to the digest size of the
						// matching hash. Unknown names yield size 0 and null.
						size = 20;
						id = HashingAlgorithmId.SHA1;
						break;
					case "hmac-md5":
						size = 16;
						id = HashingAlgorithmId.MD5;
						break;
					case "hmac-sha2-256":
						size = 32;
						id = HashingAlgorithmId.SHA256;
						break;
					case "hmac-sha2-512":
						size = 64;
						id = HashingAlgorithmId.SHA512;
						break;
					default:
						size = 0;
						return null;
				}

				HashingAlgorithm result = new HashingAlgorithm(id);
				// Switches the hash to keyed HMAC mode; the hash objects from
				// CreateKeyExchangeHash are left unkeyed.
				result.KeyMode = HashingAlgorithmKeyMode.HMAC;
				
				return result;
			}

			/// <summary>
			/// Gets list of KEX, formatted as string array.
			/// </summary>
			string[] SshContextProvider.GetKeyExchangeAlgorithms()
			{
				SshParameters sshParameters = serverBackend.Parameters;
				return sshParameters.GetPreferredKeyExchangeAlgorithms(false);
			}

			HashingAlgorithm SshContextProvider.CreateKeyExchangeHash(string name)
			{
				HashingAlgorithmId id;

				// The hash is chosen from the name's suffix: sha1 names use SHA-1; nistp256,
				// curve25519 and sha256 names use SHA-256; nistp384 uses SHA-384; nistp521 and
				// sha512 names use SHA-512. Unknown names return null.
				switch(name)
				{
					case "diffie-hellman-group1-sha1":
					case "diffie-hellman-group14-sha1":
					case "diffie-hellman-group-exchange-sha1":
						id = HashingAlgorithmId.SHA1;
						break;
					case "ecdh-sha2-nistp256":
					case "curve25519-sha256@libssh.org":
					case "diffie-hellman-group-exchange-sha256":
					case "diffie-hellman-group14-sha256":
						id = HashingAlgorithmId.SHA256;
						break;
					case "ecdh-sha2-nistp384":
						id = HashingAlgorithmId.SHA384;
						break;
					case "ecdh-sha2-nistp521":
					case "diffie-hellman-group15-sha512":
					case "diffie-hellman-group16-sha512":
					case "diffie-hellman-group17-sha512":
					case "diffie-hellman-group18-sha512":
						id = HashingAlgorithmId.SHA512;
						break;
					default:
						return null;
				}

				// create
				return new HashingAlgorithm(id);
			}

			/// <summary>
			/// Gets list of compression, formatted as string array.
			/// </summary>
			string[] SshContextProvider.GetCompressionAlgorithms()
			{
				SshParameters sshParameters = serverBackend.Parameters;
				List<string> result = new List<string>();
				// "none" is always offered first; "zlib" is added only when compression is
				// enabled.
				result.Add("none");

				if(sshParameters.Compression)
				{
					result.Add("zlib");
				}

				return result.ToArray();
			}

			ZEncoder SshContextProvider.CreateCompression(string name)
			{
				// Any name other than "zlib", including "none", yields no encoder.
				if(name != "zlib")
					return null;

				SshParameters sshParameters = serverBackend.Parameters;
				return new ZlibEncoder(sshParameters.CompressionLevel);
			}

			/// <summary>
			/// Represents zlib compression and decompression of packet data.
			/// </summary>
			private sealed class ZlibEncoder : ZEncoder
			{
				/// <summary>
				/// Initializes a new instance of the <see cref="ZlibEncoder"/> class.
				/// </summary>
				/// <param name='compressionLevel'>
				/// Compression level.
				/// </param>
				public ZlibEncoder(int compressionLevel)
				{
					resultPayload = new PacketBuffer();
					this.compressionLevel = compressionLevel;
				}

				/// <summary>
				/// Uncompresses the specified data.
				/// </summary>
				public PacketBuffer Uncompress(PacketBuffer src)
				{
					if(uncompressor == null)
						uncompressor = new Inflater();

					// The two header bytes are consumed only before the first packet; later
					// packets are raw deflate data on the same stream.
					if(!streamInitialized)
					{
						// read zlib header, skip two first bytes
						byte cmf = src.ReadByte();
						byte flg = src.ReadByte();
						streamInitialized = true;
					}

					// The same buffer instance is cleared and returned on every call, so its
					// contents are replaced by the next Uncompress or Compress.
					resultPayload.Clear();
					uncompressor.Init(src.GetData(), src.CurrentIndex, src.Length - src.CurrentIndex, CompressionFlush.None);

					while(true)
					{
						int result = uncompressor.Process(resultPayload.GetData(), resultPayload.CurrentIndex, resultPayload.RawLength - resultPayload.CurrentIndex);
						resultPayload.CurrentIndex += result;

						if(uncompressor.StreamState == ZStreamState.Done)
						{
							// The read position is reset so the caller reads the output from the
							// beginning.
							resultPayload.CurrentIndex = 0;
							return resultPayload;
						}

						// we need more space
						resultPayload.SetCapacity(resultPayload.RawLength + 4096);
					}
				}

				/// <summary>
				/// Compresses the specified data.
				/// </summary>
				public void Compress(PacketData data, PacketBuffer payload)
				{
					if(compressor == null)
						compressor = new Deflater(compressionLevel);

					// The header is written only into the first compressed payload.
					if(!streamInitialized)
					{
						// write zlib header
						payload.WriteByte(0x78);
						payload.WriteByte(0x9C);
						streamInitialized = true;
					}

					// get data
					resultPayload.Clear();
					// The packet is first serialized into the scratch buffer, which then serves as
					// the deflater's input.
					data.WriteTo(resultPayload);

					// compress
					compressor.Init(resultPayload.GetData(), 0, resultPayload.Length, CompressionFlush.Flush);

					// output
					while(true)
					{
						int result = compressor.Process(payload.GetData(), payload.CurrentIndex, payload.RawLength - payload.CurrentIndex);
						payload.CurrentIndex += result;

						if(compressor.StreamState == ZStreamState.Done)
						{
							return;
						}

						// we need more space
						payload.SetCapacity(payload.RawLength + 4096);
					}
				}

				/// <summary>
				/// Buffer for compressed data.
				/// </summary>
				private readonly PacketBuffer resultPayload;

				/// <summary>
				/// Compression level.
				/// </summary>
				private readonly int compressionLevel;

				/// <summary>
				/// Whether the zlib header has been already initialized
				/// </summary>
				private bool streamInitialized;

				/// <summary>
				/// Data decompressor.
				/// </summary>
				private Inflater uncompressor;

				/// <summary>
				/// Data compressor.
				/// </summary>
				private Deflater compressor;
			}
		}

		/// <summary>
		/// Represents imlementation of host key usable during negotiation.
		/// </summary>
		private class HostKeyAlgorithmImpl : HostKeyAlgorithm
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="HostKeyAlgorithmImpl"/> class.
			/// </summary>
			public HostKeyAlgorithmImpl(SshPrivateKey key, string name)
			{
				this.key = key;
				this.name = name;
			}

			private readonly SshPrivateKey key;
			private readonly string name;

			public byte[] GetPublicKey()
			{
				return key.GetPublicKey();
			}

			public byte[] CreateSignature(byte[] data)
			{
				// The negotiated algorithm name is passed along with the data to the key's signing
				// call.
				return key.CreateSignature(data, name, false);
			}
		}

		/// <summary>
		/// Gets or sets instance of diffie-hellman parameters reader/generator.
		/// </summary>
		internal DiffieHellmanParametersCache DiffieHellmanParametersCache
		{
			get { return this.diffieHellmanParamsProvider; }
			// Assigning null installs a new default cache instead.
			set { this.diffieHellmanParamsProvider = value ?? new DiffieHellmanParametersCache(); }
		}

		/// <summary>
		/// Gets or sets SSH protocol parameters.
		/// </summary>
		internal SshParameters Parameters
		{
			get { return parameters; }
			// Assigning null installs default parameters instead.
			set { parameters = value != null ? value : new SshParameters(); }
		}

		internal override IEnumerable<ServerSession> GetSessions()
		{
			List<ServerSession> result = new List<ServerSession>();
			// The copy is taken under the lock so callers can enumerate it freely. It may include
			// null entries for connections whose ids are reserved but not yet mapped in
			// OnAccepted.
			lock(this.synchronization)
			{
				foreach(ServerSession session in this.sessions.Values)
				{
					result.Add(session);
				}
			}
			return result;
		}

		protected internal override void Add(ServerModule module)
		{
			// cast
			SshSubsystemModule subsystem = module as SshSubsystemModule;
			if(subsystem == null)
			{
				throw new NotSupportedException("This module cannot be hosted as an SSH subsystem.");
			}

			// Only one module per subsystem name is allowed. The check runs before base.Add, so a
			// rejected module is not registered at all.
			if(subsystems.ContainsKey(subsystem.SubsystemName))
			{
				throw new InvalidOperationException("Module of same kind is already bound.");
			}

			subsystems.Add(subsystem.SubsystemName, subsystem);

			base.Add(module);
		}

		protected internal override bool Remove(ServerModule module)
		{
			bool res = base.Remove(module);
			if(res)
			{
				// The subsystem entry is removed only when the base class reports that it actually
				// removed the module.
				subsystems.Remove(((SshSubsystemModule)module).SubsystemName);
			}

			return res;
		}

		internal override SshSession GetSubsystem(ServerUser user, ServerSession session, string name, out string message)
		{
			// guess what user wants
			if(name == null)
				name = "shell";

			SshSession result = null;
			SshSubsystemModule module;
			subsystems.TryGetValue(name, out module);

			if(module != null)
			{
				SshRequest request = new SshRequest(server, module, this, session, user);
				server.Log(LogLevel.Debug, serverType, session.Id, "Starting {0}({1}) subsystem.", module.GetType().Name, request.RequestId);
				// Each subsystem request gets its own SshRequest and request number; the module
				// may return null together with a reason in message.
				result = module.CreateSession(request, out message);
			}
			else
			{
				message = "The '" + name + "' subsystem is not enabled.";
			}

			// On failure a default message is supplied only if none was set. On success message is
			// cleared, so callers can treat a non-null message as a rejection.
			if(result == null)
			{
				if(message == null)
					message = "Unable to initialize '" + name + "' subsystem.";
				server.Log(LogLevel.Debug, serverType, session.Id, "Rejected '{0}' subsystem.", name);
			}
			else
			{
				message = null;
			}

			return result;
		}

		internal override bool GetTunneling(ServerUser user, ServerSession session, string host, int port, Action<SshSession> setSession)
		{
			SshSubsystemModule module;
			subsystems.TryGetValue("tunneling", out module);

			// Tunneling works only when the module registered under the name "tunneling" is a
			// TunnelingModule; otherwise the request is rejected and logged.
			if(module is TunnelingModule)
			{
				int requestId = SshRequest.NextId();
				server.Log(LogLevel.Debug, serverType, session.Id, "Starting {0}({1}) subsystem.", module.GetType().Name, requestId);
				return TunnelingProtocolHandler.CreateTunnel(server, user, session, requestId, host, port, setSession);
			}
			else
			{
				server.Log(LogLevel.Debug, serverType, session.Id, "Rejected tunneling request to '{0}:{1}'. Tunneling not enabled.", host, port);
				return false;
			}
		}

		internal override void ShutdownServers()
		{
			// Iterating a snapshot means entries removed from the dictionary while sessions close
			// do not disturb this loop.
			foreach(ServerSession session in GetSessions())
			{
				session.Close();
			}
		}

		private readonly object synchronization;

		private readonly Server server;
		private readonly Type serverType;
		private readonly int limit;
		private SshParameters parameters;
		private DiffieHellmanParametersCache diffieHellmanParamsProvider;

		private readonly Dictionary<int, ServerSession> sessions;
		private readonly ProtocolHandler protocolProvider;
		private readonly Dictionary<string, SshSubsystemModule> subsystems;
		/// <summary>
		/// Last session id handed out; read and written only under the synchronization lock in
		/// OnAccepted.
		/// </summary>
		private int id = 0;
	}
}
