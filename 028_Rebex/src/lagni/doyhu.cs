/*
 * Accepts SSH connections for a file server, gives each one a session id and a running session
 * task, and tracks them in a shared dictionary until they end. An accepted socket goes from sjnxw
 * to rxrbr, which reserves an id and builds the connection and ServerSession, then to
 * RunSessionAsync, which negotiates, waits for the end, reports the close and removes the id.
 * Subsystem and tunnel requests are routed by name to the modules registered through Add, with
 * "tunneling" checked for every tunnel path. The nested SshServerContext, shared by all
 * connections, supplies Diffie-Hellman parameters, the offered host key algorithm list and a
 * signer built from the server's keys and certificates. The close and dispose methods share
 * syncRoot so that snapshot-and-clear and the nulling of the dictionary never interleave.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

using Rebex;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace lagni
{
	internal class doyhu : Rebex.Net.Servers.Core.ServerModuleHost
	{
		/// <summary>
		/// Host key algorithm flags without a named enum member are made by casting;
		/// FindKeyForAlgorithm ORs them with named flags for composite ids, and FindPrivateKey then
		/// needs an exact match on that combined value.
		/// </summary>
		private const SshHostKeyAlgorithm Secp256k1HostKeyAlgorithm = (SshHostKeyAlgorithm)128;
		private const SshHostKeyAlgorithm MlDsa44HostKeyAlgorithm = (SshHostKeyAlgorithm)256;
		private const SshHostKeyAlgorithm MlDsa65HostKeyAlgorithm = (SshHostKeyAlgorithm)512;
		private const SshHostKeyAlgorithm MlDsa87HostKeyAlgorithm = (SshHostKeyAlgorithm)1024;
		/// <summary>
		/// Key algorithm values used as case labels in AddCertificateAlgorithm, which then tells
		/// curves or parameter sets apart by the certificate's OID.
		/// </summary>
		private const KeyAlgorithm EcdsaKeyAlgorithm = (KeyAlgorithm)3;
		private const KeyAlgorithm MlDsaKeyAlgorithm = (KeyAlgorithm)5;

		/// <summary>
		/// Taken around snapshot-and-clear in vsqla and gptsg and around the nulling in Dispose and
		/// DisposeAsyncCore, so these steps never interleave.
		/// </summary>
		private readonly object syncRoot;
		private readonly Rebex.Net.Servers.FileServer server;
		private readonly System.Type serverType;
		private readonly int serverNumber;
		/// <summary>
		/// Last issued session id, changed only through Interlocked.CompareExchange in rxrbr and
		/// kept within 20 bits by a mask.
		/// </summary>
		private int sessionIdCounter;
		/// <summary>
		/// Session id to entry (session plus its run task). rxrbr stores a default placeholder
		/// first to reserve the id; readers skip entries whose session is null. The field becomes
		/// null after dispose, so readers copy it to a local and test it.
		/// </summary>
		private System.Collections.Concurrent.ConcurrentDictionary<int, ygbyo> sessions;
		private readonly SshServerContext context;
		/// <summary>
		/// Subsystem modules keyed by SubsystemName; requests with no name look up "shell", and
		/// every tunnel method looks up "tunneling".
		/// </summary>
		private readonly System.Collections.Concurrent.ConcurrentDictionary<string, Rebex.Net.Servers.Core.SshSubsystemModule> subsystems;

		public doyhu(Rebex.Net.Servers.FileServer server)
			: base(server)
		{
			syncRoot = new object();
			this.server = server;
			serverType = this.server.GetType();
			serverNumber = this.server.zruee;
			this.sessions = new System.Collections.Concurrent.ConcurrentDictionary<int, ygbyo>();
			context = new SshServerContext(server, this);
			subsystems = new ConcurrentDictionary<string, SshSubsystemModule>();
		}

		/// <summary>
		/// Only SshSubsystemModule instances are accepted, and a second module with the same
		/// subsystem name throws before base.Add, so a rejected module is never registered with the
		/// base host.
		/// </summary>
		protected internal override void Add(Rebex.Net.Servers.Core.ServerModule module)
		{
			SshSubsystemModule sshSubsystemModule = module as SshSubsystemModule;
			if (sshSubsystemModule == null)
			{
				throw new System.NotSupportedException(adgom.uaohe("The {0} module cannot be hosted as an SSH subsystem.", module.Name));
			}
			if (!this.subsystems.TryAdd(sshSubsystemModule.SubsystemName, sshSubsystemModule))
			{
				throw new System.InvalidOperationException("Module of same kind is already bound.");
			}
			base.Add(module);
		}

		/// <summary>
		/// The cast holds because Add lets nothing but SshSubsystemModule into the base host; the
		/// name entry is dropped only when the base really removed the module.
		/// </summary>
		protected internal override bool Remove(Rebex.Net.Servers.Core.ServerModule module)
		{
			bool result = base.Remove(module);
			if (result)
			{
				Rebex.Net.Servers.Core.SshSubsystemModule sshSubsystemModule;
				this.subsystems.TryRemove(((Rebex.Net.Servers.Core.SshSubsystemModule)module).SubsystemName, out sshSubsystemModule);
			}
			return result;
		}

		/// <summary>
		/// Returns the module's channel for a named subsystem, or null with an error message. The
		/// message is the module's own if it gave one, "not enabled" when no module has that name,
		/// or a generic initialization failure; on success the message is cleared.
		/// </summary>
		internal override mbpbc agbaq(Rebex.Net.Servers.ServerUser user, Rebex.Net.Servers.ServerSession session, string subsystemName, out string errorMessage)
		{
			if (subsystemName == null)
			{
				subsystemName = "shell";
			}
			mbpbc result = null;
			Rebex.Net.Servers.Core.SshSubsystemModule module;
			subsystems.TryGetValue(subsystemName, out module);
			if (module != null)
			{
				ifprc subsystemContext = new ifprc(server, module, this, session, user);
				server.vxcrh(LogLevel.Debug, serverType, session.Id, "Starting {0}({1}) subsystem.", new object[]
				{
					module.GetType().Name,
					subsystemContext.ettmj
				});
				// The module may refuse by returning null; any message it sets is kept by the
				// check below.
				result = module.ctcfj(subsystemContext, out errorMessage);
			}
			else
			{
				errorMessage = "The '" + subsystemName + "' subsystem is not enabled.";
			}
			if (result == null)
			{
				if (errorMessage == null)
				{
					errorMessage = "Unable to initialize '" + subsystemName + "' subsystem.";
				}
				server.vxcrh(LogLevel.Debug, serverType, session.Id, "Rejected '{0}' subsystem.", new object[]
				{
					subsystemName
				});
			}
			else
			{
				errorMessage = null;
			}
			return result;
		}

		/// <summary>
		/// Allows a reverse tunnel only when a TunnelingModule is registered, settings exist,
		/// EnableReverseTunneling is on and crolp.phrdn agrees; if any of these fails the result is
		/// false.
		/// </summary>
		internal override bool vonbl(Rebex.Net.Servers.ServerUser user, Rebex.Net.Servers.ServerSession session, string address, int port)
		{
			Rebex.Net.Servers.Core.SshSubsystemModule sshSubsystemModule;
			this.subsystems.TryGetValue("tunneling", out sshSubsystemModule);
			// A failed lookup leaves null, which is not a TunnelingModule, so this test covers
			// both a missing module and a module of another type.
			if (sshSubsystemModule is Rebex.Net.Servers.Core.TunnelingModule)
			{
				Rebex.Net.Servers.FileServerSettings settings = server.Settings;
				if (settings != null && settings.EnableReverseTunneling && crolp.phrdn(server, user, session, address, port))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Checks an incoming reverse-tunnel socket. tunnelId stays 0 when it is refused and gets a
		/// fresh id from ifprc.jgdfr only on acceptance.
		/// </summary>
		internal override bool wbpxp(Rebex.Net.Servers.ServerUser user, Rebex.Net.Servers.ServerSession session, System.Net.Sockets.Socket socket, out int tunnelId)
		{
			tunnelId = 0;
			Rebex.Net.Servers.Core.SshSubsystemModule sshSubsystemModule;
			this.subsystems.TryGetValue("tunneling", out sshSubsystemModule);
			if (sshSubsystemModule is Rebex.Net.Servers.Core.TunnelingModule && crolp.rgnqu(server, user, session, socket))
			{
				tunnelId = ifprc.jgdfr();
				return true;
			}
			return false;
		}

		/// <summary>
		/// When the client rejects a reverse tunnel, logs it and raises the tunnel-closed event as
		/// IncomingTunnel, but only while a tunneling module is registered.
		/// </summary>
		internal override void wauxq(Rebex.Net.Servers.ServerSession session, System.Net.EndPoint endPoint, int tunnelId)
		{
			Rebex.Net.Servers.Core.SshSubsystemModule sshSubsystemModule;
			this.subsystems.TryGetValue("tunneling", out sshSubsystemModule);
			if (sshSubsystemModule is Rebex.Net.Servers.Core.TunnelingModule)
			{
				this.server.gklfn(LogLevel.Debug, typeof(Rebex.Net.Servers.Core.TunnelingModule), tunnelId, "Tunnel", "Client rejected reverse tunnel from '{0}'.", new object[]
				{
					endPoint
				});
				Rebex.Net.Servers.TunnelClosedEventArgs args = new Rebex.Net.Servers.TunnelClosedEventArgs(session, endPoint, tunnelId, TunnelRequestType.IncomingTunnel);
				this.server.womoj(session, args);
			}
		}

		/// <summary>
		/// Wraps an accepted reverse-tunnel socket in a "forwarded-tcpip" channel whose close
		/// handler logs the stop, with the error if there was one, and raises the tunnel-closed
		/// event. Returns null when tunneling is not enabled.
		/// </summary>
		internal override aeilu zqyrh(Rebex.Net.Servers.ServerSession session, System.Net.Sockets.Socket socket, int tunnelId)
		{
			Rebex.Net.Servers.Core.SshSubsystemModule sshSubsystemModule;
			this.subsystems.TryGetValue("tunneling", out sshSubsystemModule);
			if (sshSubsystemModule is Rebex.Net.Servers.Core.TunnelingModule)
			{
				this.server.vxcrh(LogLevel.Debug, this.serverType, session.Id, "Starting {0}({1}) subsystem.", new object[]
				{
					sshSubsystemModule.GetType().Name,
					tunnelId
				});
				zoxlp socketChannel = new zoxlp(socket);
				// Read once before the handler is attached; the handler then uses this stored
				// value instead of asking the socket again.
				System.Net.EndPoint remoteEndPoint = socket.RemoteEndPoint;
				aeilu channel = new aeilu("forwarded-tcpip", socketChannel, remoteEndPoint, tunnelId, typeof(Rebex.Net.Servers.Core.TunnelingModule), this.server.LogWriter);
				channel.qglrg(delegate(object sender, tysva<System.Exception> args)
				{
					if (args.zwfui != null)
					{
						this.server.gklfn(LogLevel.Debug, typeof(Rebex.Net.Servers.Core.TunnelingModule), tunnelId, "Tunnel", "Stopped reverse tunnel from '{0}': {1}", new object[]
						{
							remoteEndPoint,
							args.zwfui
						});
					}
					else
					{
						this.server.gklfn(LogLevel.Debug, typeof(Rebex.Net.Servers.Core.TunnelingModule), tunnelId, "Tunnel", "Stopped reverse tunnel from '{0}'.", new object[]
						{
							remoteEndPoint
						});
					}
					Rebex.Net.Servers.TunnelClosedEventArgs closedArgs = new Rebex.Net.Servers.TunnelClosedEventArgs(session, remoteEndPoint, tunnelId, TunnelRequestType.IncomingTunnel);
					this.server.womoj(session, closedArgs);
				});
				return channel;
			}
			return null;
		}

		/// <summary>
		/// Handles a client request to open a direct tunnel to host:port. Without a tunneling
		/// module it answers administratively prohibited; otherwise it takes a fresh tunnel id,
		/// logs it and returns what crolp.wzzgz gives for the connection.
		/// </summary>
		internal override async Task<vmtoo<SSH_OPEN_RESULT, mbpbc>> oqbei(Rebex.Net.Servers.ServerUser user, Rebex.Net.Servers.ServerSession session, string host, int port)
		{
			Rebex.Net.Servers.Core.SshSubsystemModule sshSubsystemModule;
			this.subsystems.TryGetValue("tunneling", out sshSubsystemModule);
			if (!(sshSubsystemModule is Rebex.Net.Servers.Core.TunnelingModule))
			{
				this.server.vxcrh(LogLevel.Debug, this.serverType, session.Id, "Rejected tunneling request to '{0}:{1}'. Tunneling not enabled.", new object[]
				{
					host,
					port
				});
				return new vmtoo<SSH_OPEN_RESULT, mbpbc>(SSH_OPEN_RESULT.SSH_OPEN_ADMINISTRATIVELY_PROHIBITED);
			}
			int tunnelId = ifprc.jgdfr();
			this.server.vxcrh(LogLevel.Debug, this.serverType, session.Id, "Starting {0}({1}) subsystem.", new object[]
			{
				sshSubsystemModule.GetType().Name,
				tunnelId
			});
			return await ltlue.aratg(crolp.wzzgz(this.server, user, session, tunnelId, host, port), false);
		}

		/// <summary>
		/// Synchronous shutdown of all sessions. The dictionary is copied and cleared under the
		/// lock, so later lookups see it empty, and the sessions are then closed outside the lock.
		/// Entries whose session is null are placeholders from rxrbr and are skipped.
		/// </summary>
		internal override void vsqla()
		{
			KeyValuePair<int, ygbyo>[] entries;
			lock (syncRoot)
			{
				entries = sessions.ToArray();
				sessions.Clear();
			}
			try
			{
				for (int i = 0; i < entries.Length; i++)
				{
					KeyValuePair<int, ygbyo> entry = entries[i];
					if (entry.Value.tattg == null)
					{
						continue;
					}
					// Each session's dispose task and its run task are both passed to ltlue.urcox.
					ltlue.urcox(ltlue.dxmry(entry.Value.tattg.DisposeAsync()));
					ltlue.urcox(entry.Value.wvvlt);
				}
			}
			catch (System.Exception ex)
			{
				server.cgjai(LogLevel.Error, "Error while closing session: {0}", ex);
			}
		}

		/// <summary>
		/// Asynchronous form of vsqla. It collects two tasks per real session, its run task and its
		/// dispose task, and awaits them all together; for example, three entries of which one is a
		/// placeholder give four tasks. An empty snapshot returns at once.
		/// </summary>
		internal override async Task gptsg()
		{
			KeyValuePair<int, ygbyo>[] entries;
			lock (syncRoot)
			{
				entries = sessions.ToArray();
				sessions.Clear();
			}
			try
			{
				if (entries.Length == 0)
				{
					return;
				}
				List<Task> tasks = new List<Task>(entries.Length * 2);
				for (int i = 0; i < entries.Length; i++)
				{
					KeyValuePair<int, ygbyo> entry = entries[i];
					Rebex.Net.Servers.ServerSession session = entry.Value.tattg;
					if (session == null)
					{
						continue;
					}
					tasks.Add(entry.Value.wvvlt);
					tasks.Add(ltlue.dxmry(session.DisposeAsync()));
				}
				await ltlue.qmzbh(gqifz.lxezn(tasks), false);
			}
			catch (System.Exception ex)
			{
				server.cgjai(LogLevel.Error, "Error while closing session: {0}", ex);
			}
		}

		/// <summary>
		/// Entry point for an accepted socket. server.jbdld decides; on refusal with no message the
		/// socket is just closed, and with a message the rejection is sent through mzotk.fqlqz with
		/// the reject code, started by ltlue.hsqne without being awaited. An accepted socket is
		/// passed to rxrbr, and any exception is logged and closes the socket.
		/// </summary>
		internal override void sjnxw(System.Net.Sockets.Socket socket, System.Net.EndPoint localEndPoint, System.Net.EndPoint remoteEndPoint)
		{
			try
			{
				this.server.cgjai(LogLevel.Debug, "Accepted connection from {0}.", remoteEndPoint);
				object sessionContext;
				string rejectMessage;
				int rejectCode;
				if (!this.server.jbdld(remoteEndPoint, localEndPoint, out sessionContext, out rejectMessage, out rejectCode))
				{
					this.server.cgjai(LogLevel.Debug, "Rejecting connection from {0}.", remoteEndPoint);
					if (rejectMessage == null)
					{
						socket.Close();
					}
					else
					{
						zoxlp channel = new zoxlp(socket);
						SshParameters sshParameters = this.server.Settings.SshParameters;
						ltlue.hsqne(mzotk.fqlqz(channel, localEndPoint, remoteEndPoint, rejectMessage, rejectCode, sshParameters));
					}
				}
				else
				{
					zoxlp channel = new zoxlp(socket);
					this.rxrbr(channel, sessionContext, localEndPoint, remoteEndPoint);
				}
			}
			catch (System.Exception ex)
			{
				this.server.cgjai(LogLevel.Info, "Error while accepting session: {0}", ex);
				socket.Close();
			}
		}

		/// <summary>
		/// Builds a session for a connected channel: reserves an id, creates the connection with
		/// the current SshParameters, applies settings, wraps it in a ServerSession and starts it.
		/// If setup throws, the id is released, the object built furthest is disposed in the
		/// background and nothing is started.
		/// </summary>
		internal override void rxrbr(xvjbg channel, object sessionContext, System.Net.EndPoint localEndPoint, System.Net.EndPoint remoteEndPoint)
		{
			paiiz connection = null;
			Rebex.Net.Servers.ServerSession serverSession = null;
			int sessionId = -1;
			System.Exception exception = null;
			try
			{
				// Spins until a compare-exchange wins on a nonzero id that TryAdd can also
				// reserve, so two callers never get the same id and an id still held by a live
				// session is passed over.
				int current = this.sessionIdCounter;
				while (true)
				{
					int previous = current;
					// The mask wraps ids within 20 bits: from 1048575, (1048575 + 1) & 1048575
					// gives 0, which the check below rejects, so the next pass issues 1.
					sessionId = previous + 1 & 1048575;
					current = System.Threading.Interlocked.CompareExchange(ref this.sessionIdCounter, sessionId, previous);
					if (current == previous)
					{
						if (sessionId != 0)
						{
							if (this.sessions.TryAdd(sessionId, default(ygbyo)))
							{
								break;
							}
						}
					}
				}
				SshParameters sshParameters = this.server.Settings.SshParameters;
				connection = new paiiz(channel, localEndPoint, remoteEndPoint, this.serverType, this.serverNumber, sessionId, this.context, sshParameters);
				// Runs before the ServerSession is created, so the connection carries its limits
				// from the start.
				this.ApplySettings(connection);
				serverSession = new Rebex.Net.Servers.ServerSession(connection);
				serverSession.Context = sessionContext;
				// The back-reference lets OnSessionClosed, rhcre and scnuo get the ServerSession
				// from the connection through xkkev.
				connection.xkkev = serverSession;
			}
			catch (System.Exception ex)
			{
				exception = ex;
				this.server.cgjai(LogLevel.Info, "Error while initializing session: {0}", ex);
				ygbyo removed;
				// If the failure came before an id was chosen, sessionId is still -1 and no entry
				// exists, so this removal finds nothing.
				this.sessions.TryRemove(sessionId, out removed);
			}
			if (exception != null)
			{
				// Only the outermost object already built is disposed, the session when it exists
				// and otherwise the bare connection.
				if (serverSession != null)
				{
					ltlue.hsqne(ltlue.dxmry(serverSession.DisposeAsync()));
				}
				else if (connection != null)
				{
					ltlue.hsqne(ltlue.dxmry(connection.DisposeAsync()));
				}
				return;
			}
			// The session task starts before the real entry is stored, so it may finish and remove
			// the id first; the store below then finds no placeholder and leaves it out.
			Task sessionTask = this.RunSessionAsync(connection, serverSession, sessionId, remoteEndPoint);
			ygbyo entry = new ygbyo(serverSession, sessionTask);
			this.sessions.TryUpdate(sessionId, entry, default(ygbyo));
		}

		/// <summary>
		/// Runs one session in two phases. Negotiation through tlntq either fails, and the id is
		/// removed, the failure logged and reported and the session marked closed, or it succeeds,
		/// and the method waits on orstv and then calls OnSessionClosed. In both cases the
		/// connection is disposed and the id removed at the end.
		/// </summary>
		private async Task RunSessionAsync(coqri connection, Rebex.Net.Servers.ServerSession serverSession, int sessionId, System.Net.EndPoint remoteEndPoint)
		{
			int connectionId = connection.nutme;
			bool started = false;
			try
			{
				this.server.vxcrh(LogLevel.Info, this.serverType, sessionId, "Started on connection from {0}.", new object[]
				{
					remoteEndPoint
				});
				// Set before negotiation so that negotiation itself is logged through the server's
				// writer.
				connection.oxwwe = this.server.LogWriter;
				await ltlue.qmzbh(connection.tlntq(), false);
				started = true;
			}
			catch (System.Exception ex)
			{
				ygbyo removed;
				this.sessions.TryRemove(sessionId, out removed);
				System.Net.Sockets.SocketException socketException = ex as System.Net.Sockets.SocketException;
				int errorCode = (socketException == null) ? 0 : wabda.qaxhq(socketException);
				// Socket error codes 10053 and 10054 are logged as a client abort and not reported
				// as errors; every other failure is also passed to server.cjqti.
				if (errorCode == 10053 || errorCode == 10054)
				{
					this.server.vxcrh(LogLevel.Info, this.serverType, sessionId, "Connection from {0} aborted by client before negotiation.", new object[]
					{
						remoteEndPoint
					});
				}
				else
				{
					this.server.vxcrh(LogLevel.Info, this.serverType, sessionId, "Connection from {0} failed before negotiation: {1}", new object[]
					{
						remoteEndPoint,
						ex
					});
					this.server.cjqti(serverSession, this.serverType, ex);
				}
				this.server.vxcrh(LogLevel.Info, this.serverType, sessionId, "Closed connection from {0}.", new object[]
				{
					serverSession.ClientEndPoint
				});
				this.server.drgnn(serverSession);
			}
			// Only a negotiated session goes through the wait-and-close phase; the failure path
			// above has already logged the close and called drgnn.
			if (started)
			{
				System.Exception failure = null;
				try
				{
					// Waits for the session to end; an exception here is logged and kept as the
					// close reason.
					await ltlue.qmzbh(connection.orstv, false);
				}
				catch (System.Exception ex)
				{
					failure = ex;
					this.server.vxcrh(LogLevel.Info, this.serverType, sessionId, "An exception occurred while waiting for session {0} completion: {1}", new object[]
					{
						connectionId,
						ex
					});
				}
				try
				{
					// The connection's own recorded error (urtnm) takes precedence over the
					// exception from waiting.
					this.OnSessionClosed(connection, new tysva<System.Exception>(connection.urtnm ?? failure));
				}
				catch (System.Exception ex)
				{
					this.server.vxcrh(LogLevel.Info, this.serverType, sessionId, "An exception occurred while calling OnClosed for session {0} : {1}", new object[]
					{
						connectionId,
						ex
					});
				}
			}
			await ltlue.qmzbh(connection.DisposeAsync(), false);
			// Copied because Dispose may set the field to null at the same time; a null copy skips
			// removal, and the log then says not found.
			ConcurrentDictionary<int, ygbyo> currentSessions = this.sessions;
			ygbyo entry;
			bool removedFromSessions = currentSessions != null && currentSessions.TryRemove(sessionId, out entry);
			this.server.buzei(LogLevel.Debug, "StartSessionAsync: Session {0} {1}.", new object[]
			{
				connectionId,
				removedFromSessions ? "removed from Sessions collection" : "not found. Already removed from Sessions collection"
			});
		}

		/// <summary>
		/// Close handler for a negotiated session. An error is reported through server.cjqti unless
		/// it is an SshException with amebv set; the close is then logged and server.drgnn is
		/// called in every case.
		/// </summary>
		private void OnSessionClosed(object sender, tysva<System.Exception> args)
		{
			coqri connection = (coqri)sender;
			Rebex.Net.Servers.ServerSession serverSession = (Rebex.Net.Servers.ServerSession)connection.xkkev;
			int connectionId = connection.nutme;
			System.Exception error = args.zwfui;
			SshException ex = error as SshException;
			if (error != null)
			{
				if (ex == null || !ex.amebv)
				{
					this.server.cjqti(serverSession, this.serverType, args.zwfui);
				}
			}
			this.server.vxcrh(LogLevel.Info, this.serverType, connectionId, "Closed connection from {0}.", new object[]
			{
				serverSession.ClientEndPoint
			});
			this.server.drgnn(serverSession);
		}

		/// <summary>
		/// Copies the server's per-connection limits (banner, authentication attempts and duration,
		/// transfer and duration caps, idle and keep-alive settings) onto the new connection when
		/// it is set up.
		/// </summary>
		private void ApplySettings(paiiz connection)
		{
			connection.fvxlm = this.server.Settings.Banner;
			connection.pokpj = this.server.Settings.MaxAuthenticationAttempts;
			connection.jfyoz = this.server.Settings.MaxSessionTransferredBytes;
			connection.qnaic = this.server.Settings.MaxSessionDuration;
			connection.trhrp = this.server.Settings.MaxIdleDuration;
			connection.qvkat = this.server.Settings.MaxAuthenticationDuration;
			connection.rcirx = this.server.Settings.IgnoreKeepAlive;
			connection.atkjg = this.server.Settings.KeepAlivePeriod;
			connection.hfyhc = this.server.Settings.dgppx;
			connection.mwgff = this.server.Settings.diaqr;
		}

		/// <summary>
		/// Returns the first key in server.Keys that fits. Plain wants a key with no certificate,
		/// an exactly equal KeyAlgorithm and blqid false; OpenSshCertificate wants the same but
		/// with blqid true; X509Certificate wants a key whose certificate pgrsl.yksyh accepts. Only
		/// for X509 does it then search server.xjdvw; otherwise, or when nothing fits, null.
		/// </summary>
		private SshPrivateKey FindPrivateKey(SshHostKeyAlgorithm algorithm, KeyKind kind = KeyKind.Plain)
		{
			foreach (SshPrivateKey sshPrivateKey in this.server.Keys)
			{
				Rebex.Security.Certificates.Certificate certificate = sshPrivateKey.Certificate;
				if (certificate == null)
				{
					if (sshPrivateKey.KeyAlgorithm != algorithm)
					{
						continue;
					}
					if (kind != KeyKind.Plain)
					{
						if (kind != KeyKind.OpenSshCertificate || !sshPrivateKey.blqid)
						{
							continue;
						}
					}
					else if (sshPrivateKey.blqid)
					{
						continue;
					}
					return sshPrivateKey;
				}
				else
				{
					if (kind == KeyKind.X509Certificate && pgrsl.yksyh(certificate, algorithm))
					{
						return sshPrivateKey;
					}
				}
			}
			if (kind == KeyKind.X509Certificate)
			{
				foreach (SshPrivateKey sshPrivateKey2 in this.server.xjdvw)
				{
					if (pgrsl.yksyh(sshPrivateKey2.Certificate, algorithm))
					{
						return sshPrivateKey2;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// A live filtered view of the dictionary's values, not a copy; placeholders with a null
		/// session are left out, and it is empty once the dictionary has been nulled by dispose.
		/// </summary>
		internal override IEnumerable<Rebex.Net.Servers.ServerSession> leixe()
		{
			System.Collections.Concurrent.ConcurrentDictionary<int, ygbyo> concurrentDictionary = this.sessions;
			if (concurrentDictionary == null)
			{
				return System.Linq.Enumerable.Empty<Rebex.Net.Servers.ServerSession>();
			}
			return System.Linq.Enumerable.Where<Rebex.Net.Servers.ServerSession>(System.Linq.Enumerable.Select<ygbyo, Rebex.Net.Servers.ServerSession>(concurrentDictionary.Values, delegate(ygbyo s)
			{
				return s.tattg;
			}), (Rebex.Net.Servers.ServerSession item) => item != null);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			lock (syncRoot)
			{
				sessions = null;
			}
		}

		protected override async Task DisposeAsyncCore()
		{
			await ltlue.qmzbh(base.DisposeAsyncCore(), false);
			lock (syncRoot)
			{
				sessions = null;
			}
		}

		/// <summary>
		/// Ties one private key to one negotiated algorithm id; both members pass that stored id to
		/// the key, so every call uses the algorithm that was chosen.
		/// </summary>
		private class HostKeySigner : yelpj
		{
			private readonly SshPrivateKey privateKey;
			private readonly string algorithmId;

			public HostKeySigner(SshPrivateKey privKey, string algorithmId)
			{
				privateKey = privKey;
				this.algorithmId = algorithmId;
			}

			public byte[] csduj()
			{
				return privateKey.wtbyi(algorithmId);
			}

			public byte[] zesvs(byte[] data)
			{
				return privateKey.pwfnx(data, algorithmId, false);
			}
		}

		/// <summary>
		/// Connection-facing context shared by all connections of the server; each call reads the
		/// server's current settings and keys, and owner gives access to FindPrivateKey.
		/// </summary>
		private class SshServerContext : etlnv, sxhll
		{
			private readonly Rebex.Net.Servers.FileServer server;
			private readonly doyhu owner;

			public SshServerContext(Rebex.Net.Servers.FileServer server, doyhu handler)
			{
				this.server = server;
				owner = handler;
			}

			protected override Rebex.Net.SshParameters ocekt()
			{
				return server.Settings.SshParameters;
			}

			/// <summary>
			/// Resolves the ServerSession through xkkev and returns the result of server.loawz,
			/// passing trustedKeyExchange on.
			/// </summary>
			public async Task<utywb> rhcre(coqri session, bool trustedKeyExchange)
			{
				Rebex.Net.Servers.ServerSession serverSession = (Rebex.Net.Servers.ServerSession)session.xkkev;
				return await ltlue.aratg(this.server.loawz(serverSession, trustedKeyExchange), false);
			}

			/// <summary>
			/// Asks the Diffie-Hellman parameter cache, through fnuhh over the allowed key size
			/// range, whether fallback to precomputed groups is needed, and lets svjds filter the
			/// key exchange list with that answer.
			/// </summary>
			public override string[] phlyp(string algorithms)
			{
				SshParameters sshParameters = this.ocekt();
				bool fallbackPrecomputedGroups = this.server.Settings.DiffieHellmanParametersCache.fnuhh(sshParameters.MinimumDiffieHellmanKeySize, sshParameters.tzmjd());
				return sshParameters.svjds(algorithms, fallbackPrecomputedGroups);
			}

			/// <summary>
			/// Both bounds are inclusive. With a minimum of 2048, a request for 1024 returns false
			/// with default parameters; a size in range always returns true with the cache's
			/// parameters.
			/// </summary>
			public override bool fcgec(int keySize, out Rebex.Security.Cryptography.DiffieHellmanParameters parameters)
			{
				SshParameters sshParameters = this.ocekt();
				if (keySize < sshParameters.MinimumDiffieHellmanKeySize || keySize > sshParameters.tzmjd())
				{
					parameters = default(Rebex.Security.Cryptography.DiffieHellmanParameters);
					return false;
				}
				DiffieHellmanParametersCache diffieHellmanParametersCache = this.server.Settings.DiffieHellmanParametersCache;
				parameters = diffieHellmanParametersCache.GetDiffieHellmanParameters(keySize);
				return true;
			}

			public override int[] rqjtp()
			{
				SshParameters sshParameters = this.ocekt();
				DiffieHellmanParametersCache diffieHellmanParametersCache = this.server.Settings.DiffieHellmanParametersCache;
				return diffieHellmanParametersCache.GetSupportedKeySizes(sshParameters.MinimumDiffieHellmanKeySize, sshParameters.tzmjd());
			}

			/// <summary>
			/// Builds the host key algorithms to offer. Names come from the key algorithm ids in
			/// server.Keys, with RSA and ML-DSA ids widened to their aliases, while flags from
			/// plain keys and from certificates go to slukm, which gives the ordered candidate
			/// list. Only candidates also in the name set are kept, in slukm's order.
			/// </summary>
			public override string[] fmmnu()
			{
				SshParameters sshParameters = this.ocekt();
				SshHostKeyAlgorithm plainAlgorithms = SshHostKeyAlgorithm.None;
				SshHostKeyAlgorithm certificateAlgorithms = SshHostKeyAlgorithm.None;
				int rsaKeySize = 0;
				HashSet<string> available = new HashSet<string>();
				foreach (SshPrivateKey sshPrivateKey in this.server.Keys)
				{
					Rebex.Security.Certificates.Certificate certificate = sshPrivateKey.Certificate;
					switch (sshPrivateKey.KeyAlgorithmId)
					{
						case "ssh-rsa":
							available.Add("ssh-rsa");
							available.Add("rsa-sha2-256");
							available.Add("rsa-sha2-512");
							available.Add("ssh-rsa-sha256@ssh.com");
							available.Add("ssh-rsa-sha384@ssh.com");
							available.Add("ssh-rsa-sha512@ssh.com");
							break;
						case "ssh-mldsa-44":
						case "mldsa-44":
						case "ssh-mldsa44":
							available.Add("ssh-mldsa-44");
							available.Add("mldsa-44");
							available.Add("ssh-mldsa44");
							break;
						case "ssh-mldsa-65":
						case "mldsa-65":
						case "ssh-mldsa65":
							available.Add("ssh-mldsa-65");
							available.Add("mldsa-65");
							available.Add("ssh-mldsa65");
							break;
						case "ssh-mldsa-87":
						case "mldsa-87":
						case "ssh-mldsa87":
							available.Add("ssh-mldsa-87");
							available.Add("mldsa-87");
							available.Add("ssh-mldsa87");
							break;
						case "x509v3-sign-rsa":
							available.Add("x509v3-sign-rsa");
							available.Add("x509v3-sign-rsa-sha256@ssh.com");
							// The rsa2048 name is offered only for an RSA certificate key of at
							// least 2048 bits.
							if (certificate != null && certificate.KeyAlgorithm == KeyAlgorithm.RSA && certificate.GetKeySize() >= 2048)
							{
								available.Add("x509v3-rsa2048-sha256");
							}
							break;
						case "ssh-rsa-cert-v01@openssh.com":
							available.Add("rsa-sha2-256-cert-v01@openssh.com");
							available.Add("rsa-sha2-512-cert-v01@openssh.com");
							break;
						default:
							available.Add(sshPrivateKey.KeyAlgorithmId);
							break;
					}
					if (certificate == null)
					{
						// Keys without a certificate add their algorithm flag directly; keys with
						// one add flags through their certificate.
						plainAlgorithms |= sshPrivateKey.KeyAlgorithm;
					}
					else
					{
						AddCertificateAlgorithm(certificate, ref certificateAlgorithms, ref rsaKeySize);
					}
				}
				// Certificate chains add only flags, never names, so their algorithms appear only
				// when a key in server.Keys added a matching name.
				foreach (CertificateChain certificateChain in this.server.Certificates)
				{
					Rebex.Security.Certificates.Certificate leafCertificate = certificateChain.LeafCertificate;
					if (leafCertificate != null)
					{
						AddCertificateAlgorithm(leafCertificate, ref certificateAlgorithms, ref rsaKeySize);
					}
				}
				List<string> list = sshParameters.slukm(plainAlgorithms, certificateAlgorithms, rsaKeySize);
				for (int i = 0; i < list.Count; i++)
				{
					string item = list[i];
					// Remove both tests and uses up the name, so a candidate listed twice is kept
					// only the first time; i-- makes the loop look again at the element that slid
					// into place.
					if (!available.Remove(item))
					{
						list.RemoveAt(i--);
					}
				}
				return list.ToArray();
			}

			/// <summary>
			/// Adds a certificate's host key flag. RSA also records its key size, and each later
			/// RSA certificate overwrites it; ECDSA and ML-DSA are told apart by OID, and an
			/// unknown OID or key algorithm adds nothing.
			/// </summary>
			private static void AddCertificateAlgorithm(Rebex.Security.Certificates.Certificate certificate, ref SshHostKeyAlgorithm algorithms, ref int rsaKeySize)
			{
				string oid;
				switch (certificate.KeyAlgorithm)
				{
					case KeyAlgorithm.RSA:
						algorithms |= SshHostKeyAlgorithm.RSA;
						rsaKeySize = certificate.GetKeySize();
						return;
					case KeyAlgorithm.DSA:
						algorithms |= SshHostKeyAlgorithm.DSS;
						return;
					case EcdsaKeyAlgorithm:
						oid = epmou.zcimt(certificate.estri());
						if (oid == "1.2.840.10045.3.1.7")
						{
							algorithms |= SshHostKeyAlgorithm.ECDsaNistP256;
						}
						else if (oid == "1.3.132.0.34")
						{
							algorithms |= SshHostKeyAlgorithm.ECDsaNistP384;
						}
						else if (oid == "1.3.132.0.35")
						{
							algorithms |= SshHostKeyAlgorithm.ECDsaNistP521;
						}
						return;
					case MlDsaKeyAlgorithm:
						oid = epmou.zcimt(certificate.estri());
						if (oid == "2.16.840.1.101.3.4.3.17")
						{
							algorithms |= MlDsa44HostKeyAlgorithm;
						}
						else if (oid == "2.16.840.1.101.3.4.3.18")
						{
							algorithms |= MlDsa65HostKeyAlgorithm;
						}
						else if (oid == "2.16.840.1.101.3.4.3.19")
						{
							algorithms |= MlDsa87HostKeyAlgorithm;
						}
						return;
					default:
						return;
				}
			}

			/// <summary>
			/// Returns null when no key serves the requested id; otherwise a signer bound to that
			/// key and id.
			/// </summary>
			public override yelpj ojkfd(string algorithmId)
			{
				SshPrivateKey sshPrivateKey = this.FindKeyForAlgorithm(algorithmId);
				if (sshPrivateKey == null)
				{
					return null;
				}
				return new doyhu.HostKeySigner(sshPrivateKey, algorithmId);
			}

			/// <summary>
			/// Maps an algorithm id to a flag and a key kind for FindPrivateKey. All RSA signature
			/// variants share one plain RSA key, composite ML-DSA ids pass ORed flags that need an
			/// exactly matching key, and unknown ids return null.
			/// </summary>
			private SshPrivateKey FindKeyForAlgorithm(string algorithmId)
			{
				switch (algorithmId)
				{
					case "rsa-sha2-512":
					case "rsa-sha2-256":
					case "ssh-rsa-sha256@ssh.com":
					case "ssh-rsa-sha384@ssh.com":
					case "ssh-rsa-sha512@ssh.com":
					case "ssh-rsa":
						return this.owner.FindPrivateKey(SshHostKeyAlgorithm.RSA, KeyKind.Plain);
					case "ssh-dss":
						return this.owner.FindPrivateKey(SshHostKeyAlgorithm.DSS, KeyKind.Plain);
					case "x509v3-sign-rsa-sha256@ssh.com":
					case "x509v3-rsa2048-sha256":
					case "x509v3-sign-rsa":
						return this.owner.FindPrivateKey(SshHostKeyAlgorithm.RSA, KeyKind.X509Certificate);
					case "x509v3-ecdsa-sha2-nistp256":
						return this.owner.FindPrivateKey(SshHostKeyAlgorithm.ECDsaNistP256, KeyKind.X509Certificate);
					case "x509v3-ecdsa-sha2-nistp384":
						return this.owner.FindPrivateKey(SshHostKeyAlgorithm.ECDsaNistP384, KeyKind.X509Certificate);
					case "x509v3-ecdsa-sha2-nistp521":
						return this.owner.FindPrivateKey(SshHostKeyAlgorithm.ECDsaNistP521, KeyKind.X509Certificate);
					case "x509v3-sign-dss":
						return this.owner.FindPrivateKey(SshHostKeyAlgorithm.DSS, KeyKind.X509Certificate);
					case "ssh-ed25519":
						return this.owner.FindPrivateKey(SshHostKeyAlgorithm.ED25519, KeyKind.Plain);
					case "ssh-mldsa-44":
					case "ssh-mldsa44":
					case "mldsa-44":
						return this.owner.FindPrivateKey(MlDsa44HostKeyAlgorithm, KeyKind.Plain);
					case "ssh-mldsa-65":
					case "ssh-mldsa65":
					case "mldsa-65":
						return this.owner.FindPrivateKey(MlDsa65HostKeyAlgorithm, KeyKind.Plain);
					case "ssh-mldsa-87":
					case "ssh-mldsa87":
					case "mldsa-87":
						return this.owner.FindPrivateKey(MlDsa87HostKeyAlgorithm, KeyKind.Plain);
					case "ssh-mldsa44-ed25519":
						return this.owner.FindPrivateKey(SshHostKeyAlgorithm.ED25519 | MlDsa44HostKeyAlgorithm, KeyKind.Plain);
					case "ssh-mldsa87-p384":
						return this.owner.FindPrivateKey(SshHostKeyAlgorithm.ECDsaNistP384 | MlDsa87HostKeyAlgorithm, KeyKind.Plain);
					case "x509v3-mldsa-44":
						return this.owner.FindPrivateKey(MlDsa44HostKeyAlgorithm, KeyKind.X509Certificate);
					case "x509v3-mldsa-65":
						return this.owner.FindPrivateKey(MlDsa65HostKeyAlgorithm, KeyKind.X509Certificate);
					case "x509v3-mldsa-87":
						return this.owner.FindPrivateKey(MlDsa87HostKeyAlgorithm, KeyKind.X509Certificate);
					case "ecdsa-sha2-nistp256":
						return this.owner.FindPrivateKey(SshHostKeyAlgorithm.ECDsaNistP256, KeyKind.Plain);
					case "ecdsa-sha2-nistp384":
						return this.owner.FindPrivateKey(SshHostKeyAlgorithm.ECDsaNistP384, KeyKind.Plain);
					case "ecdsa-sha2-nistp521":
						return this.owner.FindPrivateKey(SshHostKeyAlgorithm.ECDsaNistP521, KeyKind.Plain);
					case "ecdsa-sha2-1.3.132.0.10":
						return this.owner.FindPrivateKey(Secp256k1HostKeyAlgorithm, KeyKind.Plain);
					case "rsa-sha2-256-cert-v01@openssh.com":
					case "rsa-sha2-512-cert-v01@openssh.com":
						return this.owner.FindPrivateKey(SshHostKeyAlgorithm.RSA, KeyKind.OpenSshCertificate);
					case "ssh-ed25519-cert-v01@openssh.com":
						return this.owner.FindPrivateKey(SshHostKeyAlgorithm.ED25519, KeyKind.OpenSshCertificate);
					case "ecdsa-sha2-nistp256-cert-v01@openssh.com":
						return this.owner.FindPrivateKey(SshHostKeyAlgorithm.ECDsaNistP256, KeyKind.OpenSshCertificate);
					case "ecdsa-sha2-nistp384-cert-v01@openssh.com":
						return this.owner.FindPrivateKey(SshHostKeyAlgorithm.ECDsaNistP384, KeyKind.OpenSshCertificate);
					case "ecdsa-sha2-nistp521-cert-v01@openssh.com":
						return this.owner.FindPrivateKey(SshHostKeyAlgorithm.ECDsaNistP521, KeyKind.OpenSshCertificate);
					default:
						return null;
				}
			}

			/// <summary>
			/// The context itself is what this member returns.
			/// </summary>
			quxyt sxhll.pxwob()
			{
				return this;
			}

			/// <summary>
			/// Creates a new xomhp for each request, carrying the server, the owner, the
			/// ServerSession found through xkkev and the request details.
			/// </summary>
			pskyv sxhll.scnuo(coqri connection, System.Net.EndPoint endPoint, string userName, string serviceName)
			{
				Rebex.Net.Servers.ServerSession serverSession = (Rebex.Net.Servers.ServerSession)connection.xkkev;
				return new xomhp(this.server, this.owner, serverSession, endPoint, userName, serviceName);
			}
		}

		/// <summary>
		/// Kind of host key FindPrivateKey looks for: a bare key, a key with an X.509 certificate,
		/// or a key marked as an OpenSSH certificate through blqid.
		/// </summary>
		private enum KeyKind
		{
			Plain,
			X509Certificate,
			OpenSshCertificate
		}
	}
}
