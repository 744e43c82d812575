/*
 * Accepts SSH connections for the file server and tracks each connected client under a numeric ID
 * in a dictionary guarded by syncRoot. An ID is reserved with a null placeholder, the transport
 * and client are built outside the lock, and then the placeholder is replaced. The ID is removed
 * if accepting fails or the transport later reports failure. Modules registered by subsystem name
 * decide which subsystem requests succeed, and a "direct-tcpip" module of type TunnelingModule
 * gates every port-forwarding path. A nested resources object answers each transport's questions
 * about host keys and algorithms, reading the host's settings (amkfp) and store (kldbz).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh;
using uvsbr;
using Rebex.IO;
using Rebex.Net.Servers.Core;

#pragma warning disable CA2213

namespace uvsbr
{
	/// <summary>
	/// Represents SSH server host. 
	/// </summary>
	internal class cudvk : vencx
	{
		// member fields
		private readonly object syncRoot;
		/// <summary>
		/// The server's runtime type is passed as the source argument of every zawao log call and
		/// to each new transport.
		/// </summary>
		private readonly mekng fileServer;
		private readonly Type serverType;
		private readonly int serverOption;
		private int lastClientId;

		// settings
		private nbkii settings;
		private dtlaw store;

		/// <summary>
		/// Maps client ID to client. A null value marks an ID that is reserved while its client is
		/// still being created, and jwjws skips these.
		/// </summary>
		private readonly Dictionary<int, pbebn> clients;

		// resources
		private readonly ServerResources resources;

		// registered modules by subsystem name
		private readonly Dictionary<string, qyddp> modules;

		/// <summary>
		/// Initializes a new instance of the <see cref="cudvk"/> class.
		/// </summary>
		public cudvk(mekng server)
			: base(server)
		{
			// Guards clients and lastClientId, which are touched by concurrent accepts and
			// transport failure callbacks.
			syncRoot = new object();
			fileServer = server;
			serverType = fileServer.GetType();
			serverOption = fileServer.pggic;

			clients = new Dictionary<int, pbebn>();
			this.settings = new nbkii();

			this.resources = new ServerResources(server, this);
			this.modules = new Dictionary<string, qyddp>();
		}

		/// <summary>
		/// Only qyddp modules are accepted, and a null module also raises NotSupportedException.
		/// The module's delcm name becomes its key in modules, so tmuhj and the forwarding methods
		/// can find it.
		/// </summary>
		protected internal override void ycgnt(aampg module)
		{
			var tunnel = module as qyddp;

			if (tunnel == null)
				throw new NotSupportedException("Parameter must not be null.");

			// module cannot be registered with same name as another instance
			if (modules.ContainsKey(tunnel.delcm))
				throw new InvalidOperationException("Subsystem name must be unique.");

			modules.Add(tunnel.delcm, tunnel);
			
			base.ycgnt(module);			
		}

		protected internal override bool onojr(aampg module)
		{
			// The entry is dropped from modules only when the base reports a removal. The cast
			// assumes the module is a qyddp, as ycgnt requires.
			var removed = base.onojr(module);

			if (removed)
				modules.Remove(((qyddp)module).delcm);
			
			return removed;
		}
		
		/// <summary>
		/// Returns the created subsystem with error set to null, or null with a message. For
		/// example, an unregistered name "sftp" yields error "Subsystem "sftp" not supported." and
		/// logs "Channel sftp failed: ...".
		/// </summary>
		internal override xdnrw tmuhj(amutr connection, pbebn client, string name, out string error)
		{
			if (name == null) 
				name = "shell"; // default subsystem name

			// module?
			xdnrw subsystem = null;
			this.modules.TryGetValue(name, out qyddp tunnel);
			if (tunnel != null)
			{
				var context = new vyltu(this.fileServer, tunnel, this, client, connection);
				this.fileServer.zawao(yuenz.Info, this.serverType, client.rionn,
					"{0}: subsystem \"{1}\" requested.", tunnel.GetType().Name, context.gbbcq);
				// The module may return null with or without an error text. The block below
				// supplies a default message when it gives none.
				subsystem = tunnel.CreateSubsystem(context, out error);
			}
			else
				error = "Subsystem \"" + name + "\" not supported.";

			// none found?
			if (subsystem == null)
			{
				// no error message given by module?
				if (error == null)
				{
					// no subsystem with such name
					error = "Subsystem \"" + name + "\" not supported.";
				}

				this.fileServer.zawao(yuenz.Info, this.serverType, client.rionn,
					"Channel {0} failed: {1}", new object[] { name, error });
			}
			else
			{
				// subsystem found
				error = null;
			}

			// return subsystem
			return subsystem;
		}

		/// <summary>
		/// Returns true only when all of these hold: a "direct-tcpip" TunnelingModule is
		/// registered, the server settings are a btqgc with dwcpg set, and neelj.lfkqw accepts the
		/// address and port. Any other case returns false.
		/// </summary>
		internal override bool jqdfg(amutr connection, pbebn client, string address, int port)
		{
			if (this.modules.TryGetValue("direct-tcpip", out qyddp tunnel)
				&& tunnel is TunnelingModule
				&& this.fileServer.iaaxr is btqgc forwardingSettings 
				&& forwardingSettings.dwcpg
				&& neelj.lfkqw(this.fileServer, connection, client, address, port)) 
					return true; // custom forwarding
			
			return false;
		}

		/// <summary>
		/// id stays 0 when the socket is not taken. On success a fresh ID comes from vyltu.lftij.
		/// </summary>
		internal override bool zjlae(amutr connection, pbebn client, Socket socket, out int id)
		{
			id = 0;

			// Tunneling module?
			if (this.modules.TryGetValue("direct-tcpip", out qyddp tunnel) 
				&& tunnel is TunnelingModule
				&& neelj.zrhdb(this.fileServer, connection, client, socket))
			{
				id = vyltu.lftij();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Wraps the socket and ID in a channel named "tcpip-forward" that uses the server's dvmlx.
		/// Returns null when no tunneling module is registered.
		/// </summary>
		internal override eyabv tmrxm(pbebn client, Socket socket, int id)
		{
			// Tunneling module?
			if (this.modules.TryGetValue("direct-tcpip", out qyddp tunnel)
				&& tunnel is TunnelingModule)
			{
				this.fileServer.zawao(yuenz.Info, this.serverType, client.rionn,
					"{0}: subsystem \"{1}\" requested.", tunnel.GetType().Name, id);
				return new eyabv("tcpip-forward", socket, id, fileServer.dvmlx);
			}

			// unavailable
			return null;
		}

		/// <summary>
		/// Allocates a channel ID, logs the request and hands the callback to neelj.vnvfs,
		/// returning its result. Without the module it logs the address and port as a failed
		/// channel and returns false.
		/// </summary>
		internal override bool qnhgp(amutr connection, pbebn client, string address, int port, Action<xdnrw> callback)
		{
			// only when module is present
			if (this.modules.TryGetValue("direct-tcpip", out qyddp tunnel)
				&& tunnel is TunnelingModule)
			{
				var id = vyltu.lftij();
				this.fileServer.zawao(yuenz.Info, this.serverType, client.rionn,
					"{0}: subsystem \"{1}\" requested.", tunnel.GetType().Name, id);
				return neelj.vnvfs(this.fileServer, connection, client, id, address, port, callback);
			}

			this.fileServer.zawao(yuenz.Info, this.serverType, client.rionn, "Channel {0}:{1} failed: Subsystem \"tcpip-forward\" not supported.", new object[] { address, port });
			return false;
		}

		/// <summary>
		/// Loops over the copy returned by jwjws, so clients removed from the dictionary during the
		/// loop do not disturb the enumeration.
		/// </summary>
		internal override void rvedy()
		{
			// disconnect all clients
			foreach(var client in this.jwjws())
				client.jfffx();
		}

		/// <summary>
		/// Accept path: filter the endpoint, reserve an ID, build the transport and client, publish
		/// the client, then hook the failure event and start the transport.
		/// </summary>
		protected internal override void rhaze(Socket socket)
		{
			var transport = (psopr)null;
			var client = (pbebn)null;
			var clientId = -1;
			var remoteEndPoint = (EndPoint)null;

			try
			{
				// get remote IP/port
				remoteEndPoint = socket.RemoteEndPoint;
				fileServer.bieuz(yuenz.Info, "Accepted connection from {0}...", remoteEndPoint);

				// razqq decides whether the connection is allowed. The endPointData it returns is
				// stored on the client as deuze.
				if (!fileServer.razqq(remoteEndPoint, socket.LocalEndPoint, out object endPointData))
				{
					fileServer.bieuz(yuenz.Info, "Rejected connection from {0}", remoteEndPoint);
					socket.Close();
					return;
				}

				// create client object
				lock (syncRoot)
				{
					// save ID (starting from 1)
					// find available ID
					do
					{
						// The mask keeps IDs in 0 to 1048575. For example, a lastClientId of
						// 1048575 gives (1048576 & 0xFFFFF) = 0, and the loop skips any ID still
						// in use.
						this.lastClientId = (this.lastClientId + 1) & 0xFF_FFF; // positive int
					} while (clients.ContainsKey(lastClientId));

					// reserve ID space
					clientId = lastClientId;
					// A null placeholder claims the ID so a concurrent accept cannot pick it while
					// this transport is built outside the lock.
					clients.Add(clientId, null);
				}

				// create transport
				transport = CreateTransport(socket, clientId);

                if (transport == null)
                    throw new NotSupportedException("Unable to create transport: CreateTransport() returned null.");

                // handle client
                client = new pbebn(transport);

				// save remote endpoint
				client.deuze = endPointData;

				// attach
				transport.shhsb = client;

				// Swaps the placeholder for the finished client, which makes it visible to jwjws.
				lock (syncRoot)
				{
					// replace ID space with client
					clients[clientId] = client;
				}
			}
			catch (Exception ex)
			{
				fileServer.bieuz(yuenz.Error, "Failed to accept client: {0}", ex);

				// attempt to cleanup
				lock (syncRoot)
				{
					// clientId is still -1 if the failure happened before reservation. Remove then
					// finds no key and does nothing.
					clients.Remove(clientId);
				}

				return;
			}

			// have reasonable client
			// connect logging handler
			try
			{
                fileServer.zawao(yuenz.Error, this.serverType, clientId, "Accepted connection from {0}", new object[] { remoteEndPoint });
                // The failure handler is attached before snldr starts the transport, so errors
                // raised once it runs reach OnTransportFailed.
                transport.vsldx = fileServer.dvmlx;

				transport.qohqi += this.OnTransportFailed;
				transport.snldr();
			}
			catch(Exception ex)
			{
				lock (syncRoot)
				{
					clients.Remove(clientId);
				}

				var socketException = ex as SocketException;
				int errorCode = (socketException == null) ? 0 : dsjlj.elclu(socketException);
				// 10053 and 10054 are the Windows Sockets codes for a connection aborted or reset
				// by the peer. These are logged as a plain disconnect, and other errors go to
				// xcgzu.
				if (errorCode == 10053 || errorCode == 10054)
				{
					fileServer.zawao(yuenz.Error, this.serverType, clientId, "Client {0} disconnected.", new object[] { remoteEndPoint });
				}
				else
				{
					fileServer.xcgzu(client, this.serverType, ex);
				}
			}
		}
		
		/// <summary>
		/// Removing the ID from clients acts as a once-only guard: if the ID is already gone, the
		/// handler returns without logging or cleanup. SshExceptions marked IsSafe are not reported
		/// as errors, but the disconnect is always logged before yhljg cleans up.
		/// </summary>
		private void OnTransportFailed(object sender, ejfqu<Exception> e)
		{
			var transport = (psopr)sender;
			var client = (pbebn)transport.shhsb;
			var clientId = transport.hmxyt;

		    lock (syncRoot)
			{
				if (!clients.Remove(clientId)) 
					return;
			}

			// log error, client disconnected
			var sshException = e.hrquv as SshException;
			if (e.hrquv != null && (sshException == null || (!sshException.IsSafe)))
				fileServer.xcgzu(client, serverType, e.hrquv);

			fileServer.zawao(yuenz.Error, serverType, clientId, "Disconnected client {0}.", new object[] { client.fxhkn });

			// cleanup
			fileServer.yhljg(client);
		}
		
		/// <summary>
		/// Builds a shrot transport for this socket and ID. Most options are read from the server's
		/// iaaxr settings at accept time, and uhdti is computed from this host's settings through
		/// paufm.
		/// </summary>
		private psopr CreateTransport(Socket socket, int clientId)
		{
			return new shrot(socket, this.serverType, this.serverOption, clientId, this.resources)
			{
				hwaxz = this.fileServer.iaaxr.ynhjk,
				uhdti = this.settings.paufm(),
				ewwkf = this.fileServer.iaaxr.dvldp,
				apvlc = this.fileServer.iaaxr.yjfnt,
				eimsx = this.fileServer.iaaxr.iripw,
				inspx = this.fileServer.iaaxr.ypgfe,
				srrbe = this.fileServer.iaaxr.uypka,
				jdwah = this.fileServer.iaaxr.euwzp,
				aqgxu = this.fileServer.iaaxr.lroyd,
				icfwo = this.fileServer.iaaxr.zozsw,
				esfol = this.fileServer.iaaxr.wyjvc,
			};
		}
		
		// finds a server key (plain or certificate-based) for the requested host key algorithm
		private mldai FindHostKey(SshHostKeyAlgorithm hostKeyAlgorithm)
		{
			// The Certificate flag is split off. For example, RSA|Certificate gives isCertificate
			// true and leaves hostKeyAlgorithm as RSA for comparison.
			bool isCertificate = ((hostKeyAlgorithm & SshHostKeyAlgorithm.Certificate) == SshHostKeyAlgorithm.Certificate);
			hostKeyAlgorithm &= ~SshHostKeyAlgorithm.Certificate;

			foreach (mldai key in fileServer.pybpu)
			{
				var certificate = key.rusok;
				if (certificate == null)
				{
					// A plain key matches only a request without the certificate flag, by its
					// tudsk algorithm. A certificate key is never returned for a plain request.
					if (!isCertificate && ((cizxv)key).tudsk == hostKeyAlgorithm)
						return key;
					continue;
				}
				if (!isCertificate)
					continue;

				switch (certificate.ygqjf)
				{
					case Rebex.Security.Certificates.KeyAlgorithm.RSA:
						if (hostKeyAlgorithm == SshHostKeyAlgorithm.RSA)
						{
							// RSA certificate
							return key;
						}

						break;
					case Rebex.Security.Certificates.KeyAlgorithm.DSA:
						if (hostKeyAlgorithm == SshHostKeyAlgorithm.DSS)
						{
							// DSA certificate
							return key;
						}

						break;
					case Rebex.Security.Certificates.KeyAlgorithm.ECDsa:
						// ECDSA certificates are told apart by the curve name from kfahm, so a
						// P-256 certificate never answers a P-384 request.
						switch (certificate.kfahm())
						{
							case "ecdsa-sha2-nistp256":
								if (hostKeyAlgorithm == SshHostKeyAlgorithm.ECDsaNistP256)
								{
									// we support ecdsa-sha2-nistp256
									return key;
								}
								break;
							case "ecdsa-sha2-nistp384":
								if (hostKeyAlgorithm == SshHostKeyAlgorithm.ECDsaNistP384)
								{
									// we support ecdsa-sha2-nistp384
									return key;
								}
								break;
							case "ecdsa-sha2-nistp521":
								if (hostKeyAlgorithm == SshHostKeyAlgorithm.ECDsaNistP521)
								{
									// we support ecdsa-sha2-nistp521
									return key;
								}
								break;
						}
						break;
				}
			}

			// Null means no configured key fits. GetHostKey passes this on for unknown names too.
			return null;
		}

		internal dtlaw kldbz
		{
			get { return this.store; }
			// A null assignment is replaced with a new default instance, so after any set the
			// getter never returns null.
			set { this.store = value ?? new dtlaw(); }
		}

		internal nbkii amkfp
		{
			get { return this.settings; }
			set { this.settings = value ?? new nbkii(); }
		}

		/// <summary>
		/// Gets list of active clients.
		/// </summary>
		internal override IEnumerable<pbebn> jwjws()
		{
			// Returns a snapshot taken under the lock, so callers can enumerate it without holding
			// syncRoot.
			var activeClients = new List<pbebn>();

			// copy active clients to tmp list (locking)
			lock (syncRoot)
			{
				foreach (var client in clients.Values)
				{
					if (client != null)
						activeClients.Add(client);
				}
			}

			return activeClients;
		}

		/// <summary>
		/// Ties one host key to the negotiated algorithm name. Both methods pass that same name to
		/// the key.
		/// </summary>
		private class HostKeySigner : pdwus
		{
			private readonly mldai key;
			private readonly string algorithm;

			public HostKeySigner(mldai key, string hostKeyAlgorithm)
			{
				this.key = key;
				this.algorithm = hostKeyAlgorithm;
			}

			public byte[] gvubt()
			{
				return ((cizxv)this.key).bpozr(algorithm);
			}

			public byte[] etxoo(byte[] data)
			{
				return this.key.djtxa(data, this.algorithm, false);
			}
		}

		private class ServerResources : exzbp, nobtc
		{
			private readonly mekng server;
			private readonly cudvk host;

			public ServerResources(mekng server, cudvk host)
			{
				this.server = server;
				this.host = host;
			}

			bool nobtc.olaln(int index, out nvqwv record)
			{
				// check requested record existence
				if(index < this.host.amkfp.pcngd)
				{
					record = default(nvqwv);
					return false;
				}

				record = this.host.kldbz.adgll(index);

				return true;
			}

			int[] nobtc.pzrtm()
			{
				// Uses the same pcngd lower bound as olaln.
				return host.kldbz.uxlzf(host.amkfp.pcngd);
			}

			string[] nobtc.uxmgx()
			{
				var hostSettings = host.amkfp;

				// Plain-key and certificate algorithms are gathered into separate flag sets.
				// rsaKeySize ends up as the size of the last RSA certificate in the key list, or 0
				// if there is none.
				var keyAlgorithms = SshHostKeyAlgorithm.None;
				var certificateAlgorithms = SshHostKeyAlgorithm.None;
				var rsaKeySize = 0;
				foreach (mldai key in server.pybpu)
				{
					var certificate = key.rusok;
					if (certificate == null)
					{
						keyAlgorithms |= ((cizxv)key).tudsk;
						continue;
					}

					switch (certificate.ygqjf)
					{
						case Rebex.Security.Certificates.KeyAlgorithm.RSA:
							certificateAlgorithms |= SshHostKeyAlgorithm.RSA;
							rsaKeySize = certificate.iznks();
							break;
						case Rebex.Security.Certificates.KeyAlgorithm.DSA:
							certificateAlgorithms |= SshHostKeyAlgorithm.DSS;
							break;
						case Rebex.Security.Certificates.KeyAlgorithm.ECDsa:
							switch (xznih.dfzwo(certificate.dgtzk()))
							{
								case "ecdsa-sha2-nistp256":
									certificateAlgorithms |= SshHostKeyAlgorithm.ECDsaNistP256;
									break;
								case "ecdsa-sha2-nistp384":
									certificateAlgorithms |= SshHostKeyAlgorithm.ECDsaNistP384;
									break;
								case "ecdsa-sha2-nistp521":
									certificateAlgorithms |= SshHostKeyAlgorithm.ECDsaNistP521;
									break;
							}
							break;
					}
				}

				return hostSettings.camkd(keyAlgorithms, certificateAlgorithms, rsaKeySize);
			}

			pdwus nobtc.hlltq(string algorithm)
			{
				// The name is kept in the signer as well as used for lookup, so the three RSA
				// names share one key but keep their own algorithm string.
				return new HostKeySigner(this.GetHostKey(algorithm), algorithm);
			}

			private mldai GetHostKey(string algorithm)
			{
				switch (algorithm)
				{
					case "ssh-rsa":
						return host.FindHostKey(SshHostKeyAlgorithm.RSA);
					case "rsa-sha2-256":
						return host.FindHostKey(SshHostKeyAlgorithm.RSA);
					case "rsa-sha2-512":
						return host.FindHostKey(SshHostKeyAlgorithm.RSA);
					case "ssh-dss":
						return host.FindHostKey(SshHostKeyAlgorithm.DSS);
					case "ssh-ed25519":
						return host.FindHostKey(SshHostKeyAlgorithm.ED25519);
					case "ecdsa-sha2-nistp256":
						return host.FindHostKey(SshHostKeyAlgorithm.ECDsaNistP256);
					case "ecdsa-sha2-nistp384":
						return host.FindHostKey(SshHostKeyAlgorithm.ECDsaNistP384);
					case "ecdsa-sha2-nistp521":
						return host.FindHostKey(SshHostKeyAlgorithm.ECDsaNistP521);
					case "ssh-ed448":
						return host.FindHostKey(SshHostKeyAlgorithm.ED448);
				}

				return null;
			}

			rljgp exzbp.qorgh(psopr transport, EndPoint endPoint, string userName, string serviceName)
			{
				// The client was attached to the transport as shhsb in rhaze.
				var client = (pbebn)transport.shhsb;
				return new pgufg(server, host, client, endPoint, userName, serviceName);
			}

			nobtc exzbp.qpnky()
			{
				return this;
			}

			string[] nobtc.njgxj()
			{
				return this.host.amkfp.nthjn(null);
			}

			gkvxh nobtc.yhqkp(string algorithm, bool option)
			{
				// A null algorithm yields no object rather than an exception.
				if (algorithm == null)
					return null;
				return new gkvxh(algorithm, option, this.host.amkfp);
			}

			string[] nobtc.kriin(string algorithm)
			{
				return this.host.amkfp.ieikz(algorithm);
			}

			mzjpp nobtc.kqeiq(string algorithm)
			{
				return mzjpp.lkfav(algorithm);
			}

			string[] nobtc.qbqah(string algorithm)
			{
				return this.host.amkfp.zbxhz(false, algorithm);
			}

			itlmu nobtc.smyan(string algorithm)
			{
				global::Rebex.Security.Cryptography.HashingAlgorithmId? hashAlgorithm;
				switch (algorithm)
				{
					case "hmac-sha1":
					case "hmac-sha1-etm@openssh.com":
						hashAlgorithm = global::Rebex.Security.Cryptography.HashingAlgorithmId.SHA1;
						break;
					case "hmac-sha256":
					case "hmac-sha256-etm@openssh.com":
						hashAlgorithm = global::Rebex.Security.Cryptography.HashingAlgorithmId.SHA256;
						break;
					case "hmac-sha512":
					case "hmac-sha512-etm@openssh.com":
						hashAlgorithm = global::Rebex.Security.Cryptography.HashingAlgorithmId.SHA512;
						break;
					default:
						return null;
				}
				return new itlmu(hashAlgorithm.Value);
			}

			string[] nobtc.jkici()
			{
				// none, zlib
				var hostSettings = host.amkfp;

				var algorithms = new List<string>();
				// "none" is always offered first, and "zlib" follows only when eijux is enabled.
				algorithms.Add("none");
				if (hostSettings.eijux)
					algorithms.Add("zlib");

				return algorithms.ToArray();
			}

			int? nobtc.puouw(string algorithm)
			{
				// A level is reported only for zlib. Other names, including "none", get null.
				if (algorithm != "zlib")
					return null;
				return this.host.amkfp.utagi;
			}

			string[] nobtc.ocvpy()
			{
				return this.host.amkfp.qhbnd();
			}
		}
	}
}
