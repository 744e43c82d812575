/*
 * Accepts SSH connections for a server and tracks each live session under a numeric id in a
 * dictionary guarded by syncRoot. Each accepted socket passes a server-side accept check, reserves
 * an id, gets a protocol session configured from the server settings and SSH parameters, and is
 * then started. The nested SessionFactory answers that protocol session's negotiation queries (key
 * exchange, Diffie-Hellman groups, host keys, compression) from the host's parameters and the
 * server's keys. HostKeySigner binds the chosen key to the negotiated algorithm name. Hosted
 * modules are registered by subsystem name and looked up when a client asks for a subsystem or a
 * tunnel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Security.Cryptography;

namespace jikdl
{
	internal class ozgfn:Rebex.Net.Servers.Core.ServerModuleHost
	{
		/// <summary>
		/// One instance is shared by every connection of this host, and bvmfi returns the instance
		/// itself, so the same object fills both interface roles.
		/// </summary>
		private class SessionFactory:lfoki,tsmdu
		{
			private readonly Rebex.Net.Servers.Core.Server server;

			private readonly ozgfn host;

			public SessionFactory(Rebex.Net.Servers.Core.Server server,ozgfn host)
			{
				this.server=server;
				this.host=host;
			}

			/// <summary>
			/// Requests below MinimumDiffieHellmanKeySize get false and default parameters. For
			/// example, with a minimum of 2048, a request for 1024 fails, while a request for 2048
			/// is served from the cache.
			/// </summary>
			bool tsmdu.fpyup(int keySize,out Rebex.Security.Cryptography.DiffieHellmanParameters parameters)
			{
				Rebex.Net.SshParameters sshParameters=host.kjpdl;
				if(keySize<sshParameters.MinimumDiffieHellmanKeySize)
				{
					parameters=default(Rebex.Security.Cryptography.DiffieHellmanParameters);
					return false;
				}
				parameters=host.cycqs.GetDiffieHellmanParameters(keySize);
				return true;
			}

			int[] tsmdu.rqncf()
			{
				return host.cycqs.GetSupportedKeySizes(host.kjpdl.MinimumDiffieHellmanKeySize);
			}

			/// <summary>
			/// Keys without a certificate have their KeyAlgorithm flags OR'd into one set.
			/// Certificate-bearing keys map their certificate's algorithm into a second set, and
			/// certificate algorithms other than RSA and DSA are ignored. rsaKeySize keeps the size
			/// of the last RSA certificate seen, or 0 if there is none.
			/// </summary>
			string[] tsmdu.zlwrg()
			{
				Rebex.Net.SshParameters sshParameters=host.kjpdl;
				Rebex.Net.SshHostKeyAlgorithm sshHostKeyAlgorithm=0;
				Rebex.Net.SshHostKeyAlgorithm certificateKeyAlgorithm=0;
				int rsaKeySize=0;
				foreach(Rebex.Net.SshPrivateKey current in server.Keys)
				{
					Rebex.Security.Certificates.Certificate certificate=current.Certificate;
					if(certificate==null)
					{
						sshHostKeyAlgorithm|=current.KeyAlgorithm;
					}
					else
					{
						switch(certificate.KeyAlgorithm)
						{
						case Rebex.Security.Certificates.KeyAlgorithm.RSA:
							certificateKeyAlgorithm|=Rebex.Net.SshHostKeyAlgorithm.RSA;
							rsaKeySize=certificate.GetKeySize();
							break;
						case Rebex.Security.Certificates.KeyAlgorithm.DSA:
							certificateKeyAlgorithm|=Rebex.Net.SshHostKeyAlgorithm.DSS;
							break;
						}
					}
				}
				return sshParameters.uctzk(sshHostKeyAlgorithm,certificateKeyAlgorithm,rsaKeySize);
			}

			/// <summary>
			/// GetHostKey returns null when no key matches, and that value is handed to the signer
			/// unchanged.
			/// </summary>
			ewexx tsmdu.vnues(string hostKeyAlgorithm)
			{
				Rebex.Net.SshPrivateKey sshPrivateKey=GetHostKey(hostKeyAlgorithm);
				return new ozgfn.HostKeySigner(sshPrivateKey,hostKeyAlgorithm);
			}

			/// <summary>
			/// Several RSA signature names resolve to the same RSA key. The x509 names add the
			/// Certificate flag so that FindHostKey considers only keys carrying a certificate.
			/// Unknown names return null.
			/// </summary>
			private Rebex.Net.SshPrivateKey GetHostKey(string hostKeyAlgorithm)
			{
				switch (hostKeyAlgorithm)
				{
				case "rsa-sha2-512":
					return host.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.RSA);
				case "rsa-sha2-256":
				case "ssh-rsa-sha256@ssh.com":
					return host.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.RSA);
				case "ssh-rsa":
					return host.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.RSA);
				case "ssh-dss":
					return host.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.DSS);
				case "x509v3-sign-rsa-sha256@ssh.com":
				case "x509v3-rsa2048-sha256":
				case "x509v3-sign-rsa":
					return host.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.RSA|Rebex.Net.SshHostKeyAlgorithm.Certificate);
				case "x509v3-sign-dss":
					return host.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.DSS|Rebex.Net.SshHostKeyAlgorithm.Certificate);
				case "ssh-ed25519":
					return host.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.ED25519);
				case "ecdsa-sha2-nistp256":
					return host.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256);
				case "ecdsa-sha2-nistp384":
					return host.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384);
				case "ecdsa-sha2-nistp521":
					return host.FindHostKey(Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521);
				}
				return null;
			}

			kukxx lfoki.mghac(zzdgq protocolSession,EndPoint endPoint,string p2,string p3)
			{
				// Relies on OnAccepted having stored the ServerSession in ngvcl before the session
				// was started. Any other value makes this cast throw.
				Rebex.Net.Servers.ServerSession session=(Rebex.Net.Servers.ServerSession)protocolSession.ngvcl;
				return new bdfvd(server,host,session,endPoint,p2,p3);
			}

			bool lfoki.tkari
			{
				get
				{
					return host.kjpdl.UseStrictKeyExchange;
				}
			}

			tsmdu lfoki.bvmfi()
			{
				return this;
			}

			string[] tsmdu.xexzn()
			{
				Rebex.Net.SshParameters sshParameters=host.kjpdl;
				return sshParameters.ezxgh(null);
			}

			xydsg tsmdu.woqpb(string name,bool flag)
			{
				// A null name yields no object rather than an exception.
				if(name==null)
				{
					return null;
				}
				return new xydsg(name,flag);
			}

			string[] tsmdu.rzhyl(string name)
			{
				Rebex.Net.SshParameters sshParameters=host.kjpdl;
				return sshParameters.loack(name);
			}

			etbyi tsmdu.arbnj(string name)
			{
				return etbyi.ceruu(name);
			}

			string[] tsmdu.pzxob()
			{
				Rebex.Net.SshParameters sshParameters=host.kjpdl;
				return sshParameters.jqzzy(false);
			}

			/// <summary>
			/// The hash is chosen by the key-exchange name. Names not listed here yield null.
			/// </summary>
			Rebex.Security.Cryptography.HashingAlgorithm tsmdu.axmdj(string keyExchangeAlgorithm)
			{
				switch (keyExchangeAlgorithm)
				{
				case "diffie-hellman-group1-sha1":
				case "diffie-hellman-group14-sha1":
				case "diffie-hellman-group-exchange-sha1":
					return new HashingAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1);
				case "ecdh-sha2-nistp256":
				case "curve25519-sha256":
				case "curve25519-sha256@libssh.org":
				case "diffie-hellman-group-exchange-sha256":
				case "diffie-hellman-group14-sha256":
					return new HashingAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA256);
				case "ecdh-sha2-nistp384":
					return new HashingAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA384);
				case "ecdh-sha2-nistp521":
				case "diffie-hellman-group15-sha512":
				case "diffie-hellman-group16-sha512":
				case "diffie-hellman-group17-sha512":
				case "diffie-hellman-group18-sha512":
					return new HashingAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA512);
				}
				return null;
			}

			string[] tsmdu.xldtc()
			{
				Rebex.Net.SshParameters sshParameters=host.kjpdl;
				List<string> list=new List<string>();
				// "none" is always offered first, and "zlib" is offered only when Compression is
				// enabled.
				list.Add("none");
				if (sshParameters.Compression)
				{
					list.Add("zlib");
				}
				return list.ToArray();
			}

			int? tsmdu.kcihh(string compression)
			{
				// Only "zlib" carries a level. Any other name, including "none", returns null.
				bool flag=compression!="zlib";
				if (flag)
				{
					return null;
				}
				Rebex.Net.SshParameters sshParameters=host.kjpdl;
				return new int?(sshParameters.CompressionLevel);
			}
		}

		/// <summary>
		/// The stored algorithm name is passed to the key on both calls. This lets one RSA key
		/// serve, for example, both rsa-sha2-256 and ssh-rsa, with the output tied to the name that
		/// was negotiated.
		/// </summary>
		private class HostKeySigner:ewexx
		{
			private readonly Rebex.Net.SshPrivateKey key;

			private readonly string hostKeyAlgorithm;

			public HostKeySigner(Rebex.Net.SshPrivateKey key,string hostKeyAlgorithm)
			{
				this.key=key;
				this.hostKeyAlgorithm=hostKeyAlgorithm;
			}

			public byte[] qqvuz()
			{
				return key.dxrfh(hostKeyAlgorithm);
			}

			public byte[] dbkav(byte[] data)
			{
				return key.owxgp(data,hostKeyAlgorithm,false);
			}
		}

		/// <summary>
		/// Guards sessions and lastSessionId, which OnAccepted, OnSessionClosed and kcyju touch
		/// from different connections.
		/// </summary>
		private readonly object syncRoot;

		private readonly Rebex.Net.Servers.Core.Server server;

		private readonly Type serverType;

		private readonly int serverId;

		/// <summary>
		/// The last id handed out, kept within 20 bits by the mask in OnAccepted.
		/// </summary>
		private int lastSessionId;

		private Rebex.Net.SshParameters sshParameters;

		private DiffieHellmanParametersCache dhParametersCache;

		/// <summary>
		/// Maps a session id to its session. A null value marks an id that is reserved while its
		/// session is still being built.
		/// </summary>
		private readonly Dictionary<int,Rebex.Net.Servers.ServerSession> sessions;

		private readonly SessionFactory sessionFactory;

		/// <summary>
		/// Keyed by SubsystemName, so each name holds at most one module.
		/// </summary>
		private readonly Dictionary<string,Rebex.Net.Servers.Core.SshSubsystemModule> subsystems;

		internal DiffieHellmanParametersCache cycqs
		{
			get
			{
				return dhParametersCache;
			}
			set
			{
				// Null is replaced with a fresh cache, so a value assigned through this setter is
				// never null.
				dhParametersCache=value ?? new DiffieHellmanParametersCache();
			}
		}

		internal Rebex.Net.SshParameters kjpdl
		{
			get
			{
				return sshParameters;
			}
			set
			{
				// Null is replaced with default parameters, so readers through kjpdl get a
				// non-null object once it has been set.
				sshParameters=value ?? new Rebex.Net.SshParameters();
			}
		}

		public ozgfn(Rebex.Net.Servers.Core.Server server)
			:base(server)
		{
			syncRoot=new object();
			this.server=server;
			serverType=this.server.GetType();
			serverId=this.server.ndhpk;
			sessions=new Dictionary<int,Rebex.Net.Servers.ServerSession>();
			sshParameters=new Rebex.Net.SshParameters();
			sessionFactory=new SessionFactory(server,this);
			subsystems=new Dictionary<string,Rebex.Net.Servers.Core.SshSubsystemModule>();
		}

		/// <summary>
		/// Only SshSubsystemModule instances are accepted. A duplicate name throws before either
		/// this dictionary or the base is changed.
		/// </summary>
		protected internal override void Add(Rebex.Net.Servers.Core.ServerModule module)
		{
			Rebex.Net.Servers.Core.SshSubsystemModule ssm=module as Rebex.Net.Servers.Core.SshSubsystemModule;
			if (ssm==null)
			{
				throw new NotSupportedException("This module cannot be hosted as an SSH subsystem.");
			}
			if (subsystems.ContainsKey(ssm.SubsystemName))
			{
				throw new InvalidOperationException("Module of same kind is already bound.");
			}
			subsystems.Add(ssm.SubsystemName,ssm);
			base.Add(module);
		}

		protected internal override bool Remove(Rebex.Net.Servers.Core.ServerModule module)
		{
			// The subsystem entry is dropped only when the base actually removed the module. The
			// cast assumes the module came in through Add, which accepts only SshSubsystemModule.
			bool result=base.Remove(module);
			if (result)
			{
				subsystems.Remove(((Rebex.Net.Servers.Core.SshSubsystemModule)module).SubsystemName);
			}
			return result;
		}

		internal override ewzvy quaqu(ServerUser user,Rebex.Net.Servers.ServerSession session,string subsystemName,out string errorMessage)
		{
			// A request without a name is treated as a request for "shell".
			if (subsystemName==null)
			{
				subsystemName="shell";
			}
			ewzvy channel=null;
			Rebex.Net.Servers.Core.SshSubsystemModule sshSubsystemModule;
			subsystems.TryGetValue(subsystemName,out sshSubsystemModule);
			if (sshSubsystemModule!=null)
			{
				sbxvf context=new sbxvf(server,sshSubsystemModule,this,session,user);
				server.cvocq(Rebex.LogLevel.Debug,serverType,session.Id,"Starting {0}({1}) subsystem.",new object[2]
				{
					sshSubsystemModule.GetType().Name,
					context.bonuw
				});
				channel=sshSubsystemModule.qrwkp(context,out errorMessage);
			}
			else
			{
				errorMessage="The '"+subsystemName+"' subsystem is not enabled.";
			}
			// The caller gets either a channel with a null message, or null with a message. If the
			// module gave no message, a generic one is filled in.
			if (channel==null)
			{
				if (errorMessage==null)
				{
					errorMessage="Unable to initialize '"+subsystemName+"' subsystem.";
				}
				server.cvocq(Rebex.LogLevel.Debug,serverType,session.Id,"Rejected '{0}' subsystem.",new object[]
				{
					subsystemName
				});
			}
			else
			{
				// Cleared even if the module set a message while still returning a channel.
				errorMessage=null;
			}
			return channel;
		}

		internal override bool szgjf(ServerUser user,Rebex.Net.Servers.ServerSession session,string hostName,int port,Action<ewzvy> callback)
		{
			Rebex.Net.Servers.Core.SshSubsystemModule sshSubsystemModule;
			// A tunnel is opened only when the module registered as "tunneling" is a
			// TunnelingModule. Otherwise the request is logged and refused with false.
			if (subsystems.TryGetValue("tunneling",out sshSubsystemModule))
			{
				if (sshSubsystemModule is Rebex.Net.Servers.Core.TunnelingModule)
				{
					int num=sbxvf.iyggn();
					server.cvocq(Rebex.LogLevel.Debug,serverType,session.Id,"Starting {0}({1}) subsystem.",new object[2]
					{
						sshSubsystemModule.GetType().Name,
						num
					});
					return agzda.rubte(server,user,session,num,hostName,port,callback);
				}
			}
			server.cvocq(Rebex.LogLevel.Debug,serverType,session.Id,"Rejected tunneling request to '{0}:{1}'. Tunneling not enabled.",new object[2]
			{
				hostName,
				port
			});
			return false;
		}

		internal override void mphma()
		{
			// Enumerates the copy returned by kcyju, so sessions are closed without holding
			// syncRoot and without walking the live dictionary.
			using (IEnumerator<Rebex.Net.Servers.ServerSession> enumerator=kcyju().GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Rebex.Net.Servers.ServerSession current=enumerator.Current;
					current.Close();
				}
			}
		}

		protected internal override void OnAccepted(Socket socket)
		{
			zzdgq protocolSession=null;
			Rebex.Net.Servers.ServerSession session=null;
			int num=-1;
			EndPoint socketEndPoint=null;
			try
			{
				socketEndPoint=socket.RemoteEndPoint;
				server.dqbdc(Rebex.LogLevel.Debug,"Accepted connection from {0}.",new object[1]
				{
					socketEndPoint
				});
				// A rejected connection is closed before any id is reserved.
				bool flag=server.pnnod(socketEndPoint,socket.LocalEndPoint);
				if (!flag)
				{
					server.dqbdc(Rebex.LogLevel.Debug,"Rejecting connection from {0}.",new object[1]
					{
						socketEndPoint
					});
					socket.Close();
					return;
				}
				lock (syncRoot)
				{
					do
					{
						// The id is incremented, masked to 20 bits and skipped while in use. For
						// example, 1048575 becomes (1048576 & 1048575) = 0, and if 0 is taken the
						// loop moves on to 1.
						lastSessionId=(lastSessionId+1&1048575);
					}
					while (sessions.ContainsKey(lastSessionId));
					num=lastSessionId;
					// Reserving the id with null stops another accept from taking the same id, and
					// kcyju skips null entries.
					sessions.Add(num,null);
				}
				protocolSession=CreateProtocolSession(socket,num);
				if (protocolSession==null)
				{
					throw new NotSupportedException("Unsupported protocol.");
				}
				session=new Rebex.Net.Servers.ServerSession(protocolSession);
				// The back-link is set before the session is published in the dictionary, because
				// SessionFactory and OnSessionClosed read it.
				protocolSession.ngvcl=session;
				lock (syncRoot)
				{
					sessions[num]=session;
				}
			}
			catch (Exception x)
			{
				server.dqbdc(Rebex.LogLevel.Info,"Error while initializing session: {0}",new object[]
				{
					x
				});
				lock (syncRoot)
				{
					// num is still -1 if the failure happened before an id was reserved, in which
					// case Remove simply returns false.
					sessions.Remove(num);
				}
				return;
			}
			try
			{
				server.cvocq(Rebex.LogLevel.Info,serverType,num,"Started on connection from {0}.",new object[]
				{
					socketEndPoint
				});
				protocolSession.wcmmu=server.LogWriter;
				// Subscribed before ietez starts the session, so a close that happens during
				// startup still reaches OnSessionClosed.
				protocolSession.btfgj+=OnSessionClosed;
				protocolSession.ietez();
			}
			catch (Exception ex)
			{
				// If OnSessionClosed also runs for this session, its Remove fails and it returns
				// without logging a second time.
				lock (syncRoot)
				{
					sessions.Remove(num);
				}
				SocketException ex2=ex as SocketException;
				int num2=(ex2!=null?mudhh.mvnro(ex2):0);
				// Socket codes 10053 and 10054 are logged as a client abort, as the message says.
				// Every other failure is reported through ppsnj.
				if (num2==10053 || num2==10054)
				{
					server.cvocq(Rebex.LogLevel.Info,serverType,num,"Connection from {0} aborted by client before negotiation.",new object[]
					{
						socketEndPoint
					});
				}
				else
				{
					server.ppsnj(session,serverType,ex);
				}
			}
		}

		/// <summary>
		/// Only the call that actually removes the id does the logging and calls hnxfl, so repeated
		/// or late close events do nothing.
		/// </summary>
		private void OnSessionClosed(object sender,zskrk<Exception> e)
		{
			zzdgq protocolSession=(zzdgq)sender;
			Rebex.Net.Servers.ServerSession session=(Rebex.Net.Servers.ServerSession)protocolSession.ngvcl;
			int sessionId=protocolSession.efvoy;
			lock (syncRoot)
			{
				if (!sessions.Remove(sessionId))
				{
					return;
				}
			}
			Exception error=e.jqlbc;
			iowsr closeError=error as iowsr;
			// The error is reported unless it is an iowsr whose jjjkh flag is set.
			if (error!=null && (closeError==null || !closeError.jjjkh))
			{
				server.ppsnj(session,serverType,e.jqlbc);
			}
			server.cvocq(Rebex.LogLevel.Info,serverType,sessionId,"Closed connection from {0}.",new object[]
			{
				session.ClientEndPoint
			});
			server.hnxfl(session);
		}

		/// <summary>
		/// Settings are read once, when the session is created, so later changes on the server are
		/// not picked up by this session.
		/// </summary>
		private zzdgq CreateProtocolSession(Socket socket,int sessionId)
		{
			gfwvu protocolSession=new gfwvu(socket,serverType,serverId,sessionId,sessionFactory);
			protocolSession.jpdmc=server.Settings.Banner;
			protocolSession.kxtjl=sshParameters.pxtao();
			protocolSession.xsfpa=server.Settings.MaxAuthenticationAttempts;
			protocolSession.osfro=server.Settings.MaxSessionTransferredBytes;
			protocolSession.ipewb=server.Settings.MaxSessionDuration;
			protocolSession.zbolf=server.Settings.MaxIdleDuration;
			protocolSession.rruhg=server.Settings.IgnoreKeepAlive;
			protocolSession.aswow=server.Settings.KeepAlivePeriod;
			protocolSession.hpfar=server.Settings.gwjuv;
			return protocolSession;
		}

		/// <summary>
		/// With the Certificate flag set, only keys carrying a certificate are matched, by the
		/// certificate's RSA or DSA algorithm. Without the flag, only keys without a certificate
		/// are matched, by exact KeyAlgorithm. The first match in server.Keys order wins, and null
		/// means no match.
		/// </summary>
		private Rebex.Net.SshPrivateKey FindHostKey(Rebex.Net.SshHostKeyAlgorithm algorithm)
		{
			// For example, RSA|Certificate gives certKey true and leaves RSA in algorithm for the
			// comparison below.
			bool certKey=(algorithm&Rebex.Net.SshHostKeyAlgorithm.Certificate)==Rebex.Net.SshHostKeyAlgorithm.Certificate;
			algorithm&=~Rebex.Net.SshHostKeyAlgorithm.Certificate;
			foreach(Rebex.Net.SshPrivateKey current in server.Keys)
			{
				Rebex.Security.Certificates.Certificate certificate=current.Certificate;
				if (certificate==null)
				{
					if (!(!certKey && current.KeyAlgorithm==algorithm))
					{
						continue;
					}
					return current;
				}
				else
				{
					if (certKey)
					{
						switch (certificate.KeyAlgorithm)
						{
						case Rebex.Security.Certificates.KeyAlgorithm.RSA:
							if (algorithm == Rebex.Net.SshHostKeyAlgorithm.RSA)
							{
								return current;
							}
							break;
						case Rebex.Security.Certificates.KeyAlgorithm.DSA:
							if (algorithm == Rebex.Net.SshHostKeyAlgorithm.DSS)
							{
								return current;
							}
							break;
						}
					}
				}
			}
			return null;
		}

		internal override IEnumerable<Rebex.Net.Servers.ServerSession> kcyju()
		{
			// The copy is taken under the lock and excludes null placeholders, so callers can use
			// it without syncRoot while sessions come and go.
			List<Rebex.Net.Servers.ServerSession> list=new List<Rebex.Net.Servers.ServerSession>();
			Rebex.Net.Servers.ServerSession session;
			lock (syncRoot)
			{
				using (Dictionary<int,Rebex.Net.Servers.ServerSession>.ValueCollection.Enumerator enumerator=sessions.Values.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						session=enumerator.Current;
						if (session!=null)
						{
							list.Add(session);
						}
					}
				}
			}
			return list;
		}
	}
}
