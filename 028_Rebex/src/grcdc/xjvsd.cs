/*
 * Runs the SSH side of a server: each accepted socket gets a session id and a transport built from
 * the server's settings, and then the SSH handshake runs. The nested SessionHandler answers the
 * transport's negotiation queries from the owner's parameters, group store and host keys, covering
 * group sizes, host-key algorithms, signers, key-exchange hashes and authentication methods.
 * Subsystem and tunneling requests go to custom modules registered under a name key. The sessions
 * dictionary, guarded by syncRoot, is shared by accept, error cleanup and enumeration, and an id
 * is reserved with a null entry before its session object exists.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Rebex.Net.Servers.Core;
using Rebex.Security.Cryptography;

namespace grcdc
{
	internal class xjvsd : wfjqs
	{
		/// <summary>
		/// Binds one host key to the algorithm name chosen during negotiation, so that the public
		/// key blob and every signature it produces are formatted for that same algorithm name.
		/// </summary>
		private class HostKeySigner : hgwnv
		{
			private readonly tpvsg key;

			private readonly string algorithmName;

			public HostKeySigner(tpvsg key, string algorithmName)
			{
				this.key = key;
				this.algorithmName = algorithmName;
			}

			public byte[] GetPublicKey()
			{
				return ((yptjb)key).qmgsx(algorithmName);
			}

			public byte[] CreateSignature(byte[] data)
			{
				return key.ouiqf(data, algorithmName, false);
			}
		}

		/// <summary>
		/// Negotiation callback object shared by every transport this class creates. It holds no
		/// per-session state and reads the owner's current parameters and groups on each call, so
		/// replacing ozuus or osltf affects later queries.
		/// </summary>
		private class SessionHandler : vwfsz, pfeyd
		{
			private readonly tmgfb server;

			private readonly xjvsd owner;

			public SessionHandler(tmgfb server, xjvsd owner)
			{
				this.server = server;
				this.owner = owner;
			}

			/// <summary>
			/// Accepts a requested group size only inside the inclusive range from exyyr to
			/// zvatu(). For example, with a range of 2048 to 8192, a request of 1024 returns false
			/// with a default group, and a request of 4096 fetches that group from osltf.
			/// </summary>
			bool pfeyd.sorzs(int size, out mleht group)
			{
				drwak parameters = owner.ozuus;
				if (size >= parameters.exyyr && size <= parameters.zvatu())
				{
					group = owner.osltf.cfipq(size);
					return true;
				}
				group = default(mleht);
				return false;
			}

			int[] pfeyd.tzwkm()
			{
				// Lists the group sizes that osltf holds within the same inclusive bounds that
				// sorzs checks.
				return owner.osltf.kcmsr(owner.ozuus.exyyr, owner.ozuus.zvatu());
			}

			string[] pfeyd.wmspd()
			{
				// Builds flag sets from every configured host key. Keys without a certificate add
				// their own algorithm to plainAlgorithms, while certificate keys, from lpxaw and
				// from the chains in chfth, add to certificateAlgorithms.
				drwak parameters = owner.ozuus;
				Rebex.Net.SshHostKeyAlgorithm plainAlgorithms = 0;
				Rebex.Net.SshHostKeyAlgorithm certificateAlgorithms = 0;
				int keySize = 0;
				foreach (tpvsg key in server.lpxaw)
				{
					ruoko certificateKey = key.ciuzw;
					if (certificateKey == null)
					{
						plainAlgorithms |= ((yptjb)key).scelq;
					}
					else
					{
						AddKeyAlgorithm(certificateKey, ref certificateAlgorithms, ref keySize);
					}
				}
				foreach (mnydc chain in server.chfth)
				{
					ruoko certificateKey = chain.qofls;
					if (certificateKey != null)
					{
						AddKeyAlgorithm(certificateKey, ref certificateAlgorithms, ref keySize);
					}
				}
				// keySize holds the size of the last RSA certificate key that was visited, because
				// each RSA match overwrites it, and it stays 0 when there is none.
				return parameters.yhzqs(plainAlgorithms, certificateAlgorithms, keySize);
			}

			/// <summary>
			/// Maps a certificate's key algorithm onto host-key flags. ECDSA keys add a flag only
			/// for the three NIST curve names shown, and any other curve or algorithm adds nothing.
			/// </summary>
			private static void AddKeyAlgorithm(ruoko certificateKey, ref Rebex.Net.SshHostKeyAlgorithm algorithms, ref int keySize)
			{
				switch (certificateKey.whycd)
				{
				case Rebex.Security.Certificates.KeyAlgorithm.RSA:
					algorithms |= Rebex.Net.SshHostKeyAlgorithm.RSA;
					keySize = certificateKey.fmgik();
					break;
				case Rebex.Security.Certificates.KeyAlgorithm.DSA:
					algorithms |= Rebex.Net.SshHostKeyAlgorithm.DSS;
					break;
				case Rebex.Security.Certificates.KeyAlgorithm.ECDsa:
				{
					string curveName = xqvby.zfktn(certificateKey.udytn());
					if (curveName == "ecdsa-sha2-nistp256")
					{
						algorithms |= (Rebex.Net.SshHostKeyAlgorithm)16;
					}
					else if (curveName == "ecdsa-sha2-nistp384")
					{
						algorithms |= (Rebex.Net.SshHostKeyAlgorithm)32;
					}
					else if (curveName == "ecdsa-sha2-nistp521")
					{
						algorithms |= (Rebex.Net.SshHostKeyAlgorithm)64;
					}
					break;
				}
				}
			}

			/// <summary>
			/// The signer is created even when GetHostKey finds no key, in which case it wraps a
			/// null key.
			/// </summary>
			hgwnv pfeyd.rnxiz(string algorithmName)
			{
				return new HostKeySigner(GetHostKey(algorithmName), algorithmName);
			}

			/// <summary>
			/// Groups the name by its length, then by one character at a fixed index, and confirms
			/// it with a full string comparison before choosing the flags to search for. Null and
			/// any name that is not matched return null. A flags value that includes CertificateKey
			/// asks FindHostKey for a certificate-backed key.
			/// </summary>
			private tpvsg GetHostKey(string algorithmName)
			{
				if (algorithmName != null)
				{
					switch (algorithmName.Length)
					{
					case 12:
						switch (algorithmName[9])
						{
						case '2':
							if (algorithmName == "rsa-sha2-256")
							{
								return owner.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.RSA);
							}
							break;
						case '5':
							if (algorithmName == "rsa-sha2-512")
							{
								return owner.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.RSA);
							}
							break;
						}
						break;
					case 7:
						switch (algorithmName[4])
						{
						case 'd':
							if (algorithmName == "ssh-dss")
							{
								return owner.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.DSS);
							}
							break;
						case 'r':
							if (algorithmName == "ssh-rsa")
							{
								return owner.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.RSA);
							}
							break;
						}
						break;
					case 15:
						if (algorithmName[12] == 'd')
						{
							if (algorithmName == "ecdsa-sha2-nistp521")
							{
								return owner.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.DSS | CertificateKey);
							}
						}
						else if (algorithmName[12] == 'r')
						{
							if (algorithmName == "rsa-sha2-nistp521")
							{
								return owner.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.RSA | CertificateKey);
							}
						}
						break;
					case 19:
						switch (algorithmName[16])
						{
						case '2':
							if (algorithmName == "ecdsa-sha2-nistp256")
							{
								return owner.FindHostKey((Rebex.Net.SshHostKeyAlgorithm)16);
							}
							break;
						case '3':
							if (algorithmName == "ecdsa-sha2-nistp384")
							{
								return owner.FindHostKey((Rebex.Net.SshHostKeyAlgorithm)32);
							}
							break;
						case '5':
							if (algorithmName == "ecdsa-sha2-nistp521")
							{
								return owner.FindHostKey((Rebex.Net.SshHostKeyAlgorithm)64);
							}
							break;
						}
						break;
					case 22:
						if (algorithmName == "ecdsa-sha2-brainpoolP384r1")
						{
							return owner.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.RSA);
						}
						break;
					case 21:
						if (algorithmName == "rsa-sha2-brainpoolP256r1")
						{
							return owner.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.RSA | CertificateKey);
						}
						break;
					case 11:
						if (algorithmName == "ecdh-sha2-nistp256")
						{
							return owner.FindHostKey((Rebex.Net.SshHostKeyAlgorithm)8);
						}
						break;
					case 23:
						if (algorithmName == "ecdsa-sha2-brainpoolP256r1")
						{
							return owner.FindHostKey((Rebex.Net.SshHostKeyAlgorithm)128);
						}
						break;
					case 26:
						switch (algorithmName[23])
						{
						case '2':
							if (algorithmName == "ecdsa-sha2-brainpoolP384r2")
							{
								return owner.FindHostKey((Rebex.Net.SshHostKeyAlgorithm)16 | CertificateKey);
							}
							break;
						case '3':
							if (algorithmName == "ecdsa-sha2-brainpoolP512r3")
							{
								return owner.FindHostKey((Rebex.Net.SshHostKeyAlgorithm)32 | CertificateKey);
							}
							break;
						case '5':
							if (algorithmName == "ecdsa-sha2-brainpoolP512r5")
							{
								return owner.FindHostKey((Rebex.Net.SshHostKeyAlgorithm)64 | CertificateKey);
							}
							break;
						}
						break;
					case 30:
						if (algorithmName == "rsa-sha2-brainpoolP256r1-cert")
						{
							return owner.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.RSA | CertificateKey);
						}
						break;
					}
				}
				return null;
			}

			alyjt vwfsz.qsitt(gspca transport, EndPoint remoteEndPoint, string userName, string password)
			{
				// The transport's hepvs must already hold the csecb, which arffo sets right after
				// it creates the transport.
				csecb session = (csecb)transport.hepvs;
				return new jeevi(server, owner, session, remoteEndPoint, userName, password);
			}

			bool vwfsz.rstta => owner.ozuus.orvbp;

			pfeyd vwfsz.zeavw()
			{
				return this;
			}

			string[] pfeyd.tmrbn()
			{
				// Passes null to vrzsr and returns the whole list of names that the parameters
				// give for it.
				return owner.ozuus.vrzsr(null);
			}

			gwppu pfeyd.hjgew(string name, bool flag)
			{
				// A null name yields no gwppu object rather than an exception.
				if (name != null)
				{
					return new gwppu(name, flag, owner.ozuus);
				}
				return null;
			}

			string[] pfeyd.jcnbr(string name)
			{
				return owner.ozuus.uqbge(name);
			}

			ohffl pfeyd.huvqn(string name)
			{
				return ohffl.lmmbd(name);
			}

			string[] pfeyd.kekox(string name)
			{
				return owner.ozuus.idgok(name);
			}

			tlhek pfeyd.rtfgy(string algorithmName)
			{
				HashingAlgorithmId hashingAlgorithmId;
				// Only the exact names listed here map to a hash: the first group uses SHA1, the
				// next uses SHA256 and the last uses SHA512. Any other name, null included,
				// returns null.
				switch (algorithmName)
				{
				case "gss-group1-sha1-2SZtPtbpt9DD2Ei90jBh1Q==":
				case "gss-gex-sha1-toWM5Slw5Ew8Mqkay+al2g==":
				case "gss-gex-sha1-TADoLseOjDFBZ6K+/ZX1aA==":
				case "gss-gex-sha1-6Pu7/6HmlACOaoNUs9/K9w==":
					hashingAlgorithmId = HashingAlgorithmId.SHA1;
					break;
				case "gss-group18-sha512-rrJq9PsBZyQhKmHmrd/yvw==":
				case "gss-gex-sha256-hB10CO89sN8neihNK9gJyw==":
					hashingAlgorithmId = HashingAlgorithmId.SHA256;
					break;
				case "gss-gex-sha384-HHGShKgnkMVnd9BVymdRZw==":
				case "gss-gex-sha512-JPUmapGVbyERM3+lZp7dWA==":
				case "gss-gex-sha512-67Yg4jK9kYFR/dh4KrjW4w==":
					hashingAlgorithmId = HashingAlgorithmId.SHA512;
					break;
				default:
					return null;
				}
				return new tlhek(hashingAlgorithmId);
			}

			string[] pfeyd.drzuk()
			{
				drwak parameters = owner.ozuus;
				List<string> list = new List<string>();
				// Password is always offered, and public key is added only when the parameters'
				// neacv flag is set.
				list.Add("password");
				if (parameters.neacv)
				{
					list.Add("publickey");
				}
				return list.ToArray();
			}

			int? pfeyd.hjaty(string methodName)
			{
				// Only the public-key method has a value from qoxmk, and every other method name
				// gets null.
				if (methodName != "publickey")
				{
					return null;
				}
				return owner.ozuus.qoxmk;
			}

			string[] pfeyd.okpzm()
			{
				return owner.ozuus.ajbcq();
			}
		}

		/// <summary>
		/// Flag bit that FindHostKey strips from the requested algorithm and reads as a request for
		/// a certificate-backed key.
		/// </summary>
		private const Rebex.Net.SshHostKeyAlgorithm CertificateKey = (Rebex.Net.SshHostKeyAlgorithm)4;

		/// <summary>
		/// Guards sessions and lastSessionId, which accept, error handling and enumeration may use
		/// from different threads.
		/// </summary>
		private readonly object syncRoot;

		private readonly tmgfb server;

		private readonly Type serverType;

		private readonly int serverOption;

		/// <summary>
		/// Last id handed out, kept inside 20 bits.
		/// </summary>
		private int lastSessionId;

		private drwak parameters;

		private slmkv groups;

		/// <summary>
		/// Maps session id to session. A null value marks an id that is reserved while its
		/// transport is still being built.
		/// </summary>
		private readonly Dictionary<int, csecb> sessions;

		private readonly SessionHandler handler;

		/// <summary>
		/// Custom modules keyed by their tjfmw name, and hljof and the tunneling methods look them
		/// up by that key.
		/// </summary>
		private readonly Dictionary<string, ecipf> modules;

		public xjvsd(tmgfb server)
			: base(server)
		{
			syncRoot = new object();
			this.server = server;
			serverType = this.server.GetType();
			serverOption = this.server.tirbt;
			sessions = new Dictionary<int, csecb>();
			parameters = new drwak();
			groups = new slmkv();
			handler = new SessionHandler(server, this);
			modules = new Dictionary<string, ecipf>();
		}

		protected internal override void jushm(uvegk module)
		{
			// Only ecipf modules can be registered here, and a second module with the same key is
			// rejected before the base registration runs.
			if (!(module is ecipf customModule))
			{
				throw new NotSupportedException(xtexa.pygjj("Custom authorization module of type '{0}' has not been registered.", module.ylaoy));
			}
			if (modules.ContainsKey(customModule.tjfmw))
			{
				throw new InvalidOperationException("This kind of authorization module has already been registered.");
			}
			modules.Add(customModule.tjfmw, customModule);
			base.jushm(module);
		}

		protected internal override bool abyft(uvegk module)
		{
			// The module leaves the local dictionary only when the base class removed it, so the
			// two registries stay in step.
			bool removed = base.abyft(module);
			if (removed)
			{
				modules.Remove(((ecipf)module).tjfmw);
			}
			return removed;
		}

		internal override ydmtz hljof(rspmx channel, csecb session, string subsystemName, out string error)
		{
			ydmtz subsystem = null;
			if (subsystemName == null)
			{
				// A request without a subsystem name is treated as a request for "sftp".
				subsystemName = "sftp";
			}
			if (modules.TryGetValue(subsystemName, out ecipf module))
			{
				qcjzl context = new qcjzl(server, module, this, session, channel);
				server.achmz(scnxi.bsdbu, serverType, session.uyozw, "Creating subsystem of type '{0}' (identifier '{1}')...", module.GetType().Name, context.watze);
				subsystem = module.CreateSubsystem(context, out error);
			}
			else
			{
				error = "Subsystem '" + subsystemName + "' is not supported/enabled.";
			}
			if (subsystem == null)
			{
				if (error == null)
				{
					error = "Subsystem '" + subsystemName + "' initialization was not successful.";
				}
				server.achmz(scnxi.bsdbu, serverType, session.uyozw, "Subsystem '{0}' initialized", subsystemName);
			}
			else
			{
				// On success any error text set by the module is cleared, so callers can test
				// error for null.
				error = null;
			}
			return subsystem;
		}

		internal override bool qteoc(rspmx channel, csecb session, string host, int port)
		{
			// Tunneling is served only when a module is registered under "tunneling" and is a
			// TunnelingModule. This method also needs the settings to be lepts with hjlcw set.
			if (modules.TryGetValue("tunneling", out ecipf module) && module is TunnelingModule)
			{
				lepts settings = server.vcphz as lepts;
				if (settings != null && settings.hjlcw && chtmb.kpfab(server, channel, session, host, port))
				{
					return true;
				}
			}
			return false;
		}

		internal override bool yebzc(rspmx channel, csecb session, Socket socket, out int id)
		{
			id = 0;
			if (modules.TryGetValue("tunneling", out ecipf module) && module is TunnelingModule && chtmb.wnzok(server, channel, session, socket))
			{
				// The id comes from qcjzl.bgvdq and is only produced when the socket is accepted
				// for tunneling.
				id = qcjzl.bgvdq();
				return true;
			}
			return false;
		}

		internal override zahiw dwkve(csecb session, Socket socket, int id)
		{
			if (modules.TryGetValue("tunneling", out ecipf module) && module is TunnelingModule)
			{
				server.achmz(scnxi.bsdbu, serverType, session.uyozw, "Creating subsystem of type '{0}' (identifier '{1}')...", module.GetType().Name, id);
				return new zahiw("direct-tcpip", socket, id, server.jaesf);
			}
			return null;
		}

		internal override bool uaqhu(rspmx channel, csecb session, string host, int port, Action<ydmtz> callback)
		{
			if (modules.TryGetValue("tunneling", out ecipf module) && module is TunnelingModule)
			{
				int id = qcjzl.bgvdq();
				server.achmz(scnxi.bsdbu, serverType, session.uyozw, "Creating subsystem of type '{0}' (identifier '{1}')...", module.GetType().Name, id);
				return chtmb.fqyks(server, channel, session, id, host, port, callback);
			}
			server.achmz(scnxi.bsdbu, serverType, session.uyozw, "Request for tunnelling (destination '{0}' on port '{1}') was denied because the tunneling module does not appear to be enabled.", host, port);
			return false;
		}

		internal override void vqgkn()
		{
			// Works on a snapshot taken from ffgfh, so zqags runs on each session without holding
			// syncRoot.
			foreach (csecb session in ffgfh())
			{
				session.zqags();
			}
		}

		protected internal override void arffo(Socket socket)
		{
			int id = -1;
			EndPoint remoteEndPoint;
			gspca transport;
			csecb session;
			try
			{
				remoteEndPoint = socket.RemoteEndPoint;
				server.wicff(scnxi.bsdbu, "Accepting incoming SSH connection from neweszer {0}...", remoteEndPoint);
				// When the connection check rejects the peer, the reason is logged only if logging
				// for this level is on. Line breaks are flattened so the reason fits on one log
				// line. Then the socket is closed and no id is reserved.
				if (!server.cfxob(remoteEndPoint, socket.LocalEndPoint, out object userState, out string rejectReason))
				{
					if (server.jaesf != null && bdhqi.fbkus(server.jaesf, scnxi.bsdbu))
					{
						if (string.IsNullOrEmpty(rejectReason))
						{
							server.wicff(scnxi.bsdbu, "Connection from newesz address {0} has been rejected by event handler.", remoteEndPoint);
						}
						else
						{
							server.hjldg(scnxi.bsdbu, "Reject reason for {0}: \"{1}\"", remoteEndPoint, rejectReason.Replace("\r\n", " ").Replace("\n", " "));
						}
					}
					socket.Close();
					return;
				}
				lock (syncRoot)
				{
					do
					{
						// The id wraps at 20 bits, so 1048575 + 1 masks to 0, and ids still in the
						// dictionary are skipped. Adding a null entry reserves the id before the
						// slow transport creation happens outside the lock.
						lastSessionId = (lastSessionId + 1) & 0xFFFFF;
					}
					while (sessions.ContainsKey(lastSessionId));
					id = lastSessionId;
					sessions.Add(id, null);
				}
				transport = CreateSession(socket, id);
				if (transport == null)
				{
					throw new NotSupportedException("Creation of SSH session instance failed. Session is NULL.");
				}
				session = new csecb(transport);
				session.zxqfo = userState;
				// The transport and the session point at each other, which SessionHandler.qsitt
				// and OnSessionError depend on.
				transport.hepvs = session;
				lock (syncRoot)
				{
					sessions[id] = session;
				}
			}
			catch (Exception error)
			{
				server.wicff(scnxi.eduhm, "Error accepting connection: {0}", error);
				lock (syncRoot)
				{
					// Releases the reserved id. If the failure happened before the id was
					// assigned, id is still -1 and nothing is removed.
					sessions.Remove(id);
				}
				return;
			}
			try
			{
				server.achmz(scnxi.eduhm, serverType, id, "Performing SSH handshake with client {0}", remoteEndPoint);
				transport.arceu = server.jaesf;
				// The error handler is attached before the handshake starts, so failures reported
				// during gdgam are cleaned up by OnSessionError.
				transport.evrzy += OnSessionError;
				transport.gdgam();
			}
			catch (Exception error)
			{
				lock (syncRoot)
				{
					sessions.Remove(id);
				}
				SocketException socketError = error as SocketException;
				int errorCode = ((socketError == null) ? 0 : wekme.fldwx(socketError));
				// Errors 10053 and 10054 are logged as the client dropping the connection and are
				// not passed to tflrq. Every other error is logged in full and passed to tflrq,
				// and then ylsqn runs in both cases.
				if (errorCode == 10053 || errorCode == 10054)
				{
					server.achmz(scnxi.eduhm, serverType, id, "{0} dropped connection during handshake.", remoteEndPoint);
				}
				else
				{
					server.achmz(scnxi.eduhm, serverType, id, "Error performing session handshake with client {0}: {1}", remoteEndPoint, error);
					server.tflrq(session, serverType, error);
				}
				server.ylsqn(session);
			}
		}

		private void OnSessionError(object sender, wsztv<Exception> e)
		{
			gspca transport = (gspca)sender;
			csecb session = (csecb)transport.hepvs;
			int id = transport.rzqno;
			lock (syncRoot)
			{
				// Removing the id decides which caller does the cleanup. A second error for the
				// same transport finds no entry and returns, so tflrq and ylsqn run at most once
				// per registered id.
				if (!sessions.Remove(id))
				{
					return;
				}
			}
			Exception error = e.mtkdg;
			Rebex.Net.Protocols.Ssh.SshException sshError = error as Rebex.Net.Protocols.Ssh.SshException;
			// SshException errors marked IsSafe are logged but not passed to tflrq, and neither is
			// a null error.
			if (error != null && (sshError == null || !sshError.IsSafe))
			{
				server.tflrq(session, serverType, e.mtkdg);
			}
			server.achmz(scnxi.eduhm, serverType, id, "{0} dropped connection during handshake.", session.yrwzc);
			server.ylsqn(session);
		}

		private gspca CreateSession(Socket socket, int id)
		{
			// Each new transport gets the shared handler and the current parameters, and its
			// properties are set from the server's vcphz settings when it is created.
			return new kcmfl(socket, serverType, serverOption, id, handler, parameters)
			{
				cwsbh = server.vcphz.hvlbu,
				gkgih = server.vcphz.booqp,
				oxbfx = server.vcphz.iqbrh,
				rcfvy = server.vcphz.yuxtc,
				qrdkv = server.vcphz.gwtvk,
				voqkm = server.vcphz.yrtot,
				jymng = server.vcphz.rkyif,
				glvpz = server.vcphz.rylcv,
				uavys = server.vcphz.ovmuw,
				ucvpz = server.vcphz.gvlel
			};
		}

		private tpvsg FindHostKey(Rebex.Net.SshHostKeyAlgorithm algorithm)
		{
			// Strips the certificate bit and then scans lpxaw. A plain key matches only when no
			// certificate was asked for and its algorithm equals the request. A certificate key
			// matches only when one was asked for and lrrfu.qpeed accepts it. Certificate requests
			// then also search kjawv, and null is returned when nothing matches.
			bool certificate = (algorithm & CertificateKey) == CertificateKey;
			algorithm &= ~CertificateKey;
			foreach (tpvsg key in server.lpxaw)
			{
				ruoko certificateKey = key.ciuzw;
				if (certificateKey == null)
				{
					if (certificate || ((yptjb)key).scelq != algorithm)
					{
						continue;
					}
					return key;
				}
				if (certificate && lrrfu.qpeed(certificateKey, algorithm))
				{
					return key;
				}
			}
			if (certificate)
			{
				foreach (tpvsg key in server.kjawv)
				{
					if (lrrfu.qpeed(key.ciuzw, algorithm))
					{
						return key;
					}
				}
			}
			return null;
		}

		internal slmkv osltf
		{
			get
			{
				return groups;
			}
			set
			{
				// A null value is replaced with a new, empty store, so the getter never returns
				// null.
				groups = value ?? new slmkv();
			}
		}

		internal drwak ozuus
		{
			get
			{
				return parameters;
			}
			set
			{
				// A null value is replaced with default parameters, so SessionHandler can read
				// them without null checks.
				parameters = value ?? new drwak();
			}
		}

		internal override IEnumerable<csecb> ffgfh()
		{
			List<csecb> list = new List<csecb>();
			// Copies the sessions under the lock and leaves out reserved ids that have no session
			// yet, so callers can iterate the list without holding syncRoot.
			lock (syncRoot)
			{
				foreach (csecb session in sessions.Values)
				{
					if (session != null)
					{
						list.Add(session);
					}
				}
			}
			return list;
		}
	}
}
