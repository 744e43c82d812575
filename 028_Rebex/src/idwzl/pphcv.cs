/*
 * Runs the SSH side of a FileServer: it accepts sockets, gives each connection a session id,
 * drives each connection through negotiation and on to its close, and sends subsystem and
 * tunneling requests to the modules registered with it. pzuvw screens a new socket and passes it
 * to ebiqa. ebiqa reserves an id in the sessions map, builds the connection and ServerSession, and
 * starts RunSessionAsync, which later removes the id again. The nested SshConnectionHandler
 * answers the connection's questions about key exchange, host key algorithms and host keys by
 * reading the server's settings and keys. wrjtj and syejd take a snapshot of the sessions map and
 * clear it to close every session, and disposal sets the map to null, so readers check it for null
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Rebex;
using Rebex.Security.Cryptography;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Security.Cryptography.Pkcs;
using Rebex.Security.Certificates;

namespace idwzl
{
	internal class pphcv : ServerModuleHost
	{
		/// <summary>
		/// Guards the snapshot-and-clear of the sessions map and the clearing of the map on
		/// dispose. Ordinary adds and removes do not take this lock.
		/// </summary>
		private readonly object syncRoot;

		private readonly FileServer server;

		private readonly Type serverType;

		private readonly int serverId;

		/// <summary>
		/// Last id handed out. ebiqa advances it with a compare-exchange loop, so the value stays
		/// within 0..1048575.
		/// </summary>
		private int lastSessionId;

		/// <summary>
		/// Maps session id to its ServerSession and run task. ebiqa stores a default placeholder
		/// while the connection is still being built. The map becomes null after Dispose or akvdn.
		/// </summary>
		private sdspc<int, eagnl> sessions;

		private readonly pphcv.SshConnectionHandler connectionHandler;

		/// <summary>
		/// Registered subsystem modules keyed by SubsystemName. The key "tunneling" enables all the
		/// tunnel methods below.
		/// </summary>
		private readonly sdspc<string, SshSubsystemModule> subsystems;

		public pphcv(FileServer server) : base(server)
		{
			this.syncRoot = new object();
			this.server = server;
			this.serverType = this.server.GetType();
			this.serverId = this.server.cugtk;
			this.sessions = new sdspc<int, eagnl>();
			this.connectionHandler = new pphcv.SshConnectionHandler(server, this);
			this.subsystems = new sdspc<string, SshSubsystemModule>();
		}

		/// <summary>
		/// Only SshSubsystemModule instances are accepted, and at most one per SubsystemName. The
		/// map is updated before base.Add, so a duplicate fails before the base host sees the
		/// module.
		/// </summary>
		protected internal override void Add(ServerModule module)
		{
			SshSubsystemModule sshSubsystemModule = module as SshSubsystemModule;
			if (sshSubsystemModule == null)
			{
				throw new NotSupportedException(buqhy.hzwmp("The {0} module cannot be hosted as an SSH subsystem.", module.Name));
			}
			if (!this.subsystems.mvpqx(sshSubsystemModule.SubsystemName, sshSubsystemModule))
			{
				throw new InvalidOperationException("Module of same kind is already bound.");
			}
			base.Add(module);
		}

		/// <summary>
		/// The cast is sound because Add lets only SshSubsystemModule through. The name is dropped
		/// from the map only when the base host actually held the module.
		/// </summary>
		protected internal override bool Remove(ServerModule module)
		{
			bool flag = base.Remove(module);
			if (flag)
			{
				SshSubsystemModule sshSubsystemModule;
				this.subsystems.xwuqa(((SshSubsystemModule)module).SubsystemName, out sshSubsystemModule);
			}
			return flag;
		}

		/// <summary>
		/// Resolves a subsystem request by name. A null name means "shell". On success error is
		/// null; on failure the result is null and error is always set, either by the module, by
		/// the "not enabled" text, or by the generic fallback.
		/// </summary>
		internal override rkysm evgrc(ServerUser user, ServerSession session, string name, out string error)
		{
			if (name == null)
			{
				name = "shell";
			}
			rkysm serverSubprocess = null;
			SshSubsystemModule module;
			this.subsystems.TryGetValue(name, out module);
			if (module != null)
			{
				outvv outvv = new outvv(this.server, module, this, session, user);
				FileServer fileServer = this.server;
				LogLevel level = LogLevel.Debug;
				Type type = this.serverType;
				int id = session.Id;
				string a = "Starting {0}({1}) subsystem.";
				object[] array = new object[2];
				array[0] = module.GetType().Name;
				array[1] = outvv.sqqlu;
				fileServer.ooyov(level, type, id, a, array);
				// The module builds the subprocess itself. A null return with no error message
				// falls through to the generic "Unable to initialize" text below.
				serverSubprocess = module.tzamx(outvv, out error);
			}
			else
			{
				error = "The '" + name + "' subsystem is not enabled.";
			}
			if (serverSubprocess == null)
			{
				if (error == null)
				{
					error = "Unable to initialize '" + name + "' subsystem.";
				}
				FileServer fileServer2 = this.server;
				LogLevel level2 = LogLevel.Debug;
				Type type2 = this.serverType;
				int id2 = session.Id;
				string a2 = "Rejected '{0}' subsystem.";
				object[] array2 = new object[1];
				array2[0] = name;
				fileServer2.ooyov(level2, type2, id2, a2, array2);
			}
			else
			{
				error = null;
			}
			return serverSubprocess;
		}

		/// <summary>
		/// Allows a reverse tunnel only when three things hold: a TunnelingModule is bound under
		/// "tunneling", settings are present with EnableReverseTunneling on, and qoihz.exjcl
		/// approves the user, session, host and port.
		/// </summary>
		internal override bool ugekj(ServerUser user, ServerSession session, string remoteHost, int remotePort)
		{
			SshSubsystemModule sshSubsystemModule;
			this.subsystems.TryGetValue("tunneling", out sshSubsystemModule);
			if (sshSubsystemModule is TunnelingModule)
			{
				FileServerSettings settings = this.server.Settings;
				if (settings != null && settings.EnableReverseTunneling && qoihz.exjcl(this.server, user, session, remoteHost, remotePort))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// remotePort stays 0 on rejection. On acceptance it comes from outvv.ltegy.
		/// </summary>
		internal override bool etnag(ServerUser user, ServerSession session, Socket socket, out int remotePort)
		{
			remotePort = 0;
			SshSubsystemModule sshSubsystemModule;
			this.subsystems.TryGetValue("tunneling", out sshSubsystemModule);
			if (sshSubsystemModule is TunnelingModule && qoihz.bhhry(this.server, user, session, socket))
			{
				remotePort = outvv.ltegy();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Called when the client turns down a reverse tunnel. It logs the refusal and raises the
		/// same closed event that a finished tunnel raises. Nothing happens when tunneling is not
		/// bound.
		/// </summary>
		internal override void tbeoz(ServerSession session, EndPoint remoteEndPoint, int remotePort)
		{
			SshSubsystemModule sshSubsystemModule;
			this.subsystems.TryGetValue("tunneling", out sshSubsystemModule);
			if (sshSubsystemModule is TunnelingModule)
			{
				Type typeOf = typeof(TunnelingModule);
				string delegateName = "Tunnel";
				this.server.kcwut(LogLevel.Debug, typeOf, remotePort, delegateName, "Client rejected reverse tunnel from '{0}'.", new object[]
				{
					remoteEndPoint
				});
				TunnelClosedEventArgs e = new TunnelClosedEventArgs(session, remoteEndPoint, remotePort, TunnelRequestType.IncomingTunnel);
				this.server.bjurf(session, e);
			}
		}

		/// <summary>
		/// Wraps an accepted socket for a reverse tunnel in a "forwarded-tcpip" channel object. It
		/// returns null when tunneling is not bound.
		/// </summary>
		internal override bhwsd yhxua(ServerSession session, Socket socket, int remotePort)
		{
			SshSubsystemModule sshSubsystemModule;
			this.subsystems.TryGetValue("tunneling", out sshSubsystemModule);
			if (sshSubsystemModule is TunnelingModule)
			{
				this.server.ooyov(LogLevel.Debug, this.serverType, session.Id, "Starting {0}({1}) subsystem.", new object[]
				{
					sshSubsystemModule.GetType().Name,
					remotePort
				});
				ucfwq outputStream = new ucfwq(socket);
				EndPoint remoteEndPoint = socket.RemoteEndPoint;
				bhwsd tunnel = new bhwsd("forwarded-tcpip", outputStream, remoteEndPoint, remotePort, typeof(TunnelingModule), this.server.LogWriter);
				Type logType = typeof(TunnelingModule);
				string logArea = "Tunnel";
				// The handler runs when the tunnel stops. A non-null vepec is logged with the stop
				// message. Either way, a TunnelClosedEventArgs for the same endpoint and port is
				// raised through bjurf.
				tunnel.nvque(new EventHandler<bkkcb<Exception>>((sender, e) =>
				{
					if (e.vepec != null)
					{
						this.server.kcwut(LogLevel.Debug, logType, remotePort, logArea, "Stopped reverse tunnel from '{0}': {1}", new object[]
						{
							remoteEndPoint,
							e.vepec
						});
					}
					else
					{
						this.server.kcwut(LogLevel.Debug, logType, remotePort, logArea, "Stopped reverse tunnel from '{0}'.", new object[]
						{
							remoteEndPoint
						});
					}
					TunnelClosedEventArgs args = new TunnelClosedEventArgs(session, remoteEndPoint, remotePort, TunnelRequestType.IncomingTunnel);
					this.server.bjurf(session, args);
				}));
				return tunnel;
			}
			return null;
		}

		/// <summary>
		/// Handles a client request to open a direct tunnel. Without a TunnelingModule it answers
		/// fevry.Closed. Otherwise it takes a fresh channel number from outvv.ltegy, uses it for
		/// logging, and awaits qoihz.bkbxz for the result.
		/// </summary>
		internal override async uybxl<quidn<fevry, rkysm>> yshiq(ServerUser user, ServerSession session, string remoteHost, int remotePort)
		{
			SshSubsystemModule module;
			this.subsystems.TryGetValue("tunneling", out module);
			if (!(module is TunnelingModule))
			{
				this.server.ooyov(LogLevel.Debug, this.serverType, session.Id, "Rejected tunneling request to '{0}:{1}'. Tunneling not enabled.", new object[]
				{
					remoteHost,
					remotePort
				});
				return new quidn<fevry, rkysm>(fevry.Closed);
			}
			int channelId = outvv.ltegy();
			this.server.ooyov(LogLevel.Debug, this.serverType, session.Id, "Starting {0}({1}) subsystem.", new object[]
			{
				module.GetType().Name,
				channelId
			});
			return await cibgh.gkcfi(qoihz.bkbxz(this.server, user, session, channelId, remoteHost, remotePort), false);
		}

		/// <summary>
		/// Closes all sessions without waiting. The map is copied and cleared under the lock, so
		/// new registrations and removals do not interfere with the loop. The closing calls run
		/// outside the lock.
		/// </summary>
		internal override void wrjtj()
		{
			KeyValuePair<int, eagnl>[] array;
			lock (this.syncRoot)
			{
				array = this.sessions.ekulu();
				this.sessions.Clear();
			}
			try
			{
				foreach (KeyValuePair<int, eagnl> value in array)
				{
					// Each entry has its ServerSession closed and its run task handed to
					// cibgh.dfuev. An exception from any entry stops the loop and is logged once.
					cibgh.dfuev(cibgh.ormnz(value.Value.mkqtm.awtrz()));
					cibgh.dfuev(value.Value.rolwy);
				}
			}
			catch (Exception ex)
			{
				this.server.dkuhh(LogLevel.Error, "Error while closing session: {0}", ex);
			}
		}

		/// <summary>
		/// The awaitable form of wrjtj. It gathers two tasks per session, the run task and the
		/// close task, and awaits them together. With no sessions it awaits nothing.
		/// </summary>
		internal override async uasit syejd()
		{
			KeyValuePair<int, eagnl>[] entries;
			lock (this.syncRoot)
			{
				entries = this.sessions.ekulu();
				this.sessions.Clear();
			}
			try
			{
				if (entries.Length > 0)
				{
					List<uasit> tasks = new List<uasit>(entries.Length * 2);
					foreach (KeyValuePair<int, eagnl> entry in entries)
					{
						ServerSession session = entry.Value.mkqtm;
						tasks.Add(entry.Value.rolwy);
						tasks.Add(cibgh.ormnz(session.awtrz()));
					}
					await cibgh.qxheh(dwxsl.wcjhh(tasks), false);
				}
			}
			catch (Exception ex)
			{
				this.server.dkuhh(LogLevel.Error, "Error while closing session: {0}", ex);
			}
		}

		/// <summary>
		/// Entry point for an accepted socket. kdsuk decides whether to accept and supplies a
		/// context that is later stored on the ServerSession. Any exception is logged at Info level
		/// and the socket is closed.
		/// </summary>
		internal override void pzuvw(Socket socket, EndPoint localEndPoint, EndPoint remoteEndPoint)
		{
			try
			{
				this.server.dkuhh(LogLevel.Debug, "Accepted connection from {0}.", remoteEndPoint);
				object context;
				string rejectMessage;
				int rejectCode;
				bool accepted = this.server.kdsuk(remoteEndPoint, localEndPoint, out context, out rejectMessage, out rejectCode);
				if (!accepted)
				{
					this.server.dkuhh(LogLevel.Debug, "Rejecting connection from {0}.", remoteEndPoint);
					// With no reject message the socket is simply closed. Otherwise the message
					// and code go to the client through mlffk.lxedp, and that call is not awaited
					// here.
					if (rejectMessage == null)
					{
						socket.Close();
					}
					else
					{
						ucfwq rejectStream = new ucfwq(socket);
						SshParameters sshParameters = this.server.Settings.SshParameters;
						cibgh.rivqq(mlffk.lxedp(rejectStream, localEndPoint, remoteEndPoint, rejectMessage, rejectCode, sshParameters));
					}
				}
				else
				{
					ucfwq stream = new ucfwq(socket);
					this.ebiqa(stream, context, localEndPoint, remoteEndPoint);
				}
			}
			catch (Exception ex)
			{
				this.server.dkuhh(LogLevel.Info, "Error while accepting session: {0}", ex);
				socket.Close();
			}
		}

		/// <summary>
		/// Builds and starts one SSH session over an established stream. The id is reserved first,
		/// so a failed build must release it in the catch block.
		/// </summary>
		internal override void ebiqa(mpfzv inputOutputStream, object context, EndPoint localEndPoint, EndPoint remoteEndPoint)
		{
			muksl sshServerConnection = null;
			ServerSession serverSession = null;
			int sessionId = -1;
			Exception error = null;
			try
			{
				// Lock-free id allocation. The loop exits only when the compare-exchange
				// succeeded, the id is not 0, and the placeholder insert succeeded. For example,
				// with lastSessionId at 1048575, the masked id is 0, so the loop repeats. The next
				// exchange fails and returns 0, and the try after that yields 1. If an id is still
				// in use, the stale expected value makes the next exchange fail, and the loop
				// moves on to the following id.
				int current = this.lastSessionId;
				while (true)
				{
					int expected = current;
					sessionId = expected + 1 & 1048575;
					current = Interlocked.CompareExchange(ref this.lastSessionId, sessionId, expected);
					if (current == expected && sessionId != 0 && this.sessions.mvpqx(sessionId, default(eagnl)))
					{
						break;
					}
				}
				SshParameters sshParameters = this.server.Settings.SshParameters;
				sshServerConnection = new muksl(inputOutputStream, localEndPoint, remoteEndPoint, this.serverType, this.serverId, sessionId, this.connectionHandler, sshParameters);
				// Settings must be copied onto the connection before ServerSession wraps it and
				// before it starts running.
				this.ApplySettings(sshServerConnection);
				serverSession = new ServerSession(sshServerConnection);
				serverSession.Context = context;
				((pniiu)sshServerConnection).gengq = serverSession;
			}
			catch (Exception ex)
			{
				error = ex;
				this.server.dkuhh(LogLevel.Info, "Error while initializing session: {0}", ex);
				eagnl removed;
				this.sessions.xwuqa(sessionId, out removed);
			}
			// Cleanup after a failed build. If the ServerSession exists, closing it is enough.
			// Otherwise only the bare connection is closed. Neither close is awaited.
			if (error != null)
			{
				if (serverSession != null)
				{
					cibgh.rivqq(cibgh.ormnz(serverSession.awtrz()));
					return;
				}
				if (sshServerConnection != null)
				{
					cibgh.rivqq(cibgh.ormnz(((pniiu)sshServerConnection).fjvuz()));
				}
				return;
			}
			// The placeholder is replaced only after the run task exists, so the map holds the
			// real session and task for wrjtj and syejd.
			uasit task = this.RunSessionAsync(sshServerConnection, serverSession, sessionId, remoteEndPoint);
			eagnl value = new eagnl(serverSession, task);
			this.sessions[sessionId] = value;
		}

		/// <summary>
		/// Lifetime of one connection, in two phases. First yatux is awaited, which covers the
		/// stage before negotiation completes. If it throws, the id is removed, the failure is
		/// logged and reported, the session-closed notification jqwon runs, and the wait for
		/// completion is skipped. Otherwise tkcni is awaited and OnSessionClosed runs. Either way
		/// the connection is closed with fjvuz and its id is removed.
		/// </summary>
		private async uasit RunSessionAsync(xhnjy session, ServerSession serverSession, int sessionId, EndPoint remoteEndPoint)
		{
			int connectionId = session.lbzcs;
			bool negotiated = true;
			try
			{
				this.server.ooyov(LogLevel.Info, this.serverType, sessionId, "Started on connection from {0}.", new object[]
				{
					remoteEndPoint
				});
				session.bohki = this.server.LogWriter;
				await cibgh.qxheh(session.yatux(), false);
			}
			catch (Exception ex)
			{
				negotiated = false;
				eagnl removed;
				this.sessions.xwuqa(sessionId, out removed);
				SocketException socketException = ex as SocketException;
				// Only SocketException carries an error code. Codes 10053 and 10054 are logged as
				// a client abort and skip the riibb error report. Every other failure is reported.
				int errorCode = (socketException != null) ? aiayt.lxxcn(socketException) : 0;
				if (errorCode == 10053 || errorCode == 10054)
				{
					this.server.ooyov(LogLevel.Info, this.serverType, sessionId, "Connection from {0} aborted by client before negotiation.", new object[]
					{
						remoteEndPoint
					});
				}
				else
				{
					this.server.ooyov(LogLevel.Info, this.serverType, sessionId, "Connection from {0} failed before negotiation: {1}", new object[]
					{
						remoteEndPoint,
						ex
					});
					this.server.riibb(serverSession, this.serverType, ex);
				}
				this.server.ooyov(LogLevel.Info, this.serverType, sessionId, "Closed connection from {0}.", new object[]
				{
					serverSession.ClientEndPoint
				});
				this.server.jqwon(serverSession);
			}
			if (negotiated)
			{
				Exception failure = null;
				try
				{
					await cibgh.qxheh(session.tkcni, false);
				}
				catch (Exception ex)
				{
					failure = ex;
					this.server.ooyov(LogLevel.Info, this.serverType, sessionId, "An exception occurred while waiting for session {0} completion: {1}", new object[]
					{
						connectionId,
						ex
					});
				}
				try
				{
					// The session's own ysyfq takes priority over an exception thrown while
					// waiting on tkcni. Exceptions from the close handler are only logged, so the
					// final close still runs.
					this.OnSessionClosed(session, new bkkcb<Exception>(session.ysyfq ?? failure));
				}
				catch (Exception ex)
				{
					this.server.ooyov(LogLevel.Info, this.serverType, sessionId, "An exception occurred while calling OnClosed for session {0} : {1}", new object[]
					{
						connectionId,
						ex
					});
				}
			}
			await cibgh.qxheh(((dfofa)session).fjvuz(), false);
			// The map may already be null after disposal, and the id may already be gone after a
			// failure before negotiation. The debug log records which of these happened.
			sdspc<int, eagnl> currentSessions = this.sessions;
			eagnl entry;
			bool removedFromSessions = currentSessions != null && currentSessions.xwuqa(sessionId, out entry);
			this.server.qwsmh(LogLevel.Debug, "StartSessionAsync: Session {0} {1}.", new object[]
			{
				connectionId,
				removedFromSessions ? "removed from Sessions collection" : "not found. Already removed from Sessions collection"
			});
		}

		/// <summary>
		/// Reports a finished connection. Any exception is passed to riibb unless it is an
		/// SshException whose efcut flag is set. After that the close is logged and jqwon is raised
		/// for the ServerSession.
		/// </summary>
		private void OnSessionClosed(object sender, bkkcb<Exception> e)
		{
			xhnjy connection = (xhnjy)sender;
			ServerSession serverSession = (ServerSession)connection.gengq;
			int connectionId = connection.lbzcs;
			Exception ex = e.vepec;
			SshException ex2 = ex as SshException;
			if (ex != null)
			{
				if (ex2 == null || !ex2.efcut)
				{
					this.server.riibb(serverSession, this.serverType, e.vepec);
				}
			}
			this.server.ooyov(LogLevel.Info, this.serverType, connectionId, "Closed connection from {0}.", new object[]
			{
				serverSession.ClientEndPoint
			});
			this.server.jqwon(serverSession);
		}

		/// <summary>
		/// Copies the server's banner, authentication limits, transfer, duration and idle limits,
		/// and keep-alive settings onto the new connection.
		/// </summary>
		private void ApplySettings(muksl session)
		{
			session.fltka = this.server.Settings.Banner;
			session.pxayb = this.server.Settings.MaxAuthenticationAttempts;
			((pniiu)session).rvsup = this.server.Settings.MaxSessionTransferredBytes;
			((pniiu)session).zjbba = this.server.Settings.MaxSessionDuration;
			((pniiu)session).lztzj = this.server.Settings.MaxIdleDuration;
			((pniiu)session).dgurz = this.server.Settings.MaxAuthenticationDuration;
			((pniiu)session).xmzqg = this.server.Settings.IgnoreKeepAlive;
			((pniiu)session).toawn = this.server.Settings.KeepAlivePeriod;
			((pniiu)session).sgojy = this.server.Settings.pgwkr;
			((pniiu)session).aatzg = this.server.Settings.kwcrl;
		}

		/// <summary>
		/// Searches server.Keys in order and returns the first match. A key without a certificate
		/// matches Plain when jbnft is false and OpenSshCertificate when jbnft is true, and in both
		/// cases only when KeyAlgorithm equals the request. A key with a certificate matches only
		/// the X509Certificate kind, and only when kcbib.sqjbg accepts it for the algorithm.
		/// </summary>
		private SshPrivateKey FindKey(SshHostKeyAlgorithm algorithm, pphcv.HostKeyKind kind = pphcv.HostKeyKind.Plain)
		{
			foreach (SshPrivateKey sshPrivateKey in this.server.Keys)
			{
				Certificate certificate = sshPrivateKey.Certificate;
				if (certificate == null)
				{
					if (sshPrivateKey.KeyAlgorithm != algorithm)
					{
						continue;
					}
					if (kind == pphcv.HostKeyKind.Plain)
					{
						if (sshPrivateKey.jbnft)
						{
							continue;
						}
					}
					else if (kind != pphcv.HostKeyKind.OpenSshCertificate || !sshPrivateKey.jbnft)
					{
						continue;
					}
				}
				else if (kind != pphcv.HostKeyKind.X509Certificate || !kcbib.sqjbg(certificate, algorithm))
				{
					continue;
				}
				return sshPrivateKey;
			}
			// For X509Certificate only, server.cpwuc is searched as a second source when no key in
			// Keys matched. The result is null when nothing matches.
			if (kind == pphcv.HostKeyKind.X509Certificate)
			{
				foreach (SshPrivateKey sshPrivateKey2 in this.server.cpwuc)
				{
					if (kcbib.sqjbg(sshPrivateKey2.Certificate, algorithm))
					{
						return sshPrivateKey2;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Lists live sessions from the current map. The result is empty once the map is null, and
		/// placeholder entries without a ServerSession are filtered out.
		/// </summary>
		internal override IEnumerable<ServerSession> pbuep()
		{
			sdspc<int, eagnl> currentSessions = this.sessions;
			if (currentSessions == null)
			{
				return Enumerable.Empty<ServerSession>();
			}
			ICollection<eagnl> values = currentSessions.Values;
			IEnumerable<ServerSession> source = values.Select(s => s.mkqtm);
			return source.Where(s => s != null);
		}

		/// <summary>
		/// The map is set to null under the lock after base disposal, so later readers see null
		/// rather than a cleared map.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			lock (this.syncRoot)
			{
				this.sessions = null;
			}
		}

		/// <summary>
		/// The async disposal path waits for base.akvdn to finish before dropping the map.
		/// </summary>
		internal override async uasit akvdn()
		{
			await cibgh.qxheh(base.akvdn(), false);
			lock (this.syncRoot)
			{
				this.sessions = null;
			}
		}

		/// <summary>
		/// Selects which form of host key FindKey looks for: a bare key, an X.509 certificate, or a
		/// key whose jbnft flag is set.
		/// </summary>
		private enum HostKeyKind
		{
			Plain,
			X509Certificate,
			OpenSshCertificate
		}

		/// <summary>
		/// Binds a host key to the exact algorithm name that was negotiated, so both calls pass
		/// that name on to the key.
		/// </summary>
		private class HostKeySigner : pavfb
		{
			public HostKeySigner(SshPrivateKey key, string algorithm)
			{
				this.key = key;
				this.algorithm = algorithm;
			}

			public byte[] ddyea()
			{
				return this.key.mimbl(this.algorithm);
			}

			public byte[] xccom(byte[] p0)
			{
				return this.key.xvgez(p0, this.algorithm, false);
			}

			private readonly SshPrivateKey key;

			private readonly string algorithm;
		}

		/// <summary>
		/// Callback object handed to every connection. It reads SshParameters, the Diffie-Hellman
		/// cache and the host keys from the server each time it is asked, so changes to settings
		/// reach later requests.
		/// </summary>
		private class SshConnectionHandler : hxbju, mfdef
		{
			public SshConnectionHandler(FileServer server, pphcv host)
			{
				this.server = server;
				this.host = host;
			}

			protected override SshParameters sreux()
			{
				return this.server.Settings.SshParameters;
			}

			/// <summary>
			/// Looks up the ServerSession through gengq and forwards the request to the server's
			/// fvusl.
			/// </summary>
			public async uybxl<ewevp> wueze(xhnjy session, bool flag)
			{
				ServerSession serverSession = (ServerSession)session.gengq;
				return await cibgh.gkcfi(this.server.fvusl(serverSession, flag), false);
			}

			/// <summary>
			/// Tells fixhf whether the DH cache, checked by jmhjt, covers the range from
			/// MinimumDiffieHellmanKeySize to gayyn().
			/// </summary>
			public override string[] dlryi(string method)
			{
				SshParameters sshParameters = this.sreux();
				DiffieHellmanParametersCache diffieHellmanParametersCache = this.server.Settings.DiffieHellmanParametersCache;
				bool flag = diffieHellmanParametersCache.jmhjt(sshParameters.MinimumDiffieHellmanKeySize, sshParameters.gayyn());
				return sshParameters.fixhf(method, flag);
			}

			/// <summary>
			/// Refuses sizes outside the inclusive range from MinimumDiffieHellmanKeySize to
			/// gayyn(). For example, with a minimum of 2048, a request for 1024 returns false with
			/// default parameters. Sizes inside the range are served from the cache.
			/// </summary>
			public override bool nboik(int keySize, out DiffieHellmanParameters parameters)
			{
				SshParameters sshParameters = this.sreux();
				if (keySize < sshParameters.MinimumDiffieHellmanKeySize || keySize > sshParameters.gayyn())
				{
					parameters = default(DiffieHellmanParameters);
					return false;
				}
				DiffieHellmanParametersCache diffieHellmanParametersCache = this.server.Settings.DiffieHellmanParametersCache;
				parameters = diffieHellmanParametersCache.GetDiffieHellmanParameters(keySize);
				return true;
			}

			public override int[] vgozj()
			{
				SshParameters sshParameters = this.sreux();
				DiffieHellmanParametersCache diffieHellmanParametersCache = this.server.Settings.DiffieHellmanParametersCache;
				return diffieHellmanParametersCache.GetSupportedKeySizes(sshParameters.MinimumDiffieHellmanKeySize, sshParameters.gayyn());
			}

			/// <summary>
			/// Builds the host key algorithm list to offer. It collects every name that the
			/// configured keys can serve, along with algorithm flags and an RSA size. It then asks
			/// ozjpa for the ordered candidates and keeps only those names the keys back.
			/// </summary>
			public override string[] mgnlr()
			{
				SshParameters sshParameters = this.sreux();
				SshHostKeyAlgorithm keyAlgorithms = default(SshHostKeyAlgorithm);
				SshHostKeyAlgorithm certificateAlgorithms = default(SshHostKeyAlgorithm);
				int rsaKeySize = 0;
				tcgun<string> supportedIds = new tcgun<string>();
				foreach (SshPrivateKey sshPrivateKey in this.server.Keys)
				{
					Certificate certificate = sshPrivateKey.Certificate;
					string keyAlgorithmId;
					if ((keyAlgorithmId = sshPrivateKey.KeyAlgorithmId) != null)
					{
						string text;
						// An "ssh-rsa" key also serves the rsa-sha2 and @ssh.com hash variants. An
						// x509v3-sign-rsa key also serves the sha256 names, plus
						// x509v3-rsa2048-sha256 when its RSA certificate is at least 2048 bits.
						if (!(keyAlgorithmId == "ssh-rsa"))
						{
							if (keyAlgorithmId == "x509v3-sign-rsa")
							{
								supportedIds.ymtix("x509v3-sign-rsa");
								supportedIds.ymtix("x509v3-sign-rsa-sha256@ssh.com");
								if (certificate != null && certificate.KeyAlgorithm == KeyAlgorithm.RSA && certificate.GetKeySize() >= 2048)
								{
									supportedIds.ymtix("x509v3-rsa2048-sha256");
								}
							}
							else if (keyAlgorithmId == "ssh-rsa-cert-v01@openssh.com")
							{
								supportedIds.ymtix("rsa-sha2-256-cert-v01@openssh.com");
								supportedIds.ymtix("rsa-sha2-512-cert-v01@openssh.com");
							}
							else
							{
								supportedIds.ymtix(sshPrivateKey.KeyAlgorithmId);
							}
						}
						else
						{
							text = "rsa-sha2-256";
							string item = "rsa-sha2-512";
							supportedIds.ymtix("ssh-rsa");
							supportedIds.ymtix(text);
							supportedIds.ymtix(item);
							supportedIds.ymtix("ssh-rsa-sha256@ssh.com");
							supportedIds.ymtix("ssh-rsa-sha384@ssh.com");
							supportedIds.ymtix("ssh-rsa-sha512@ssh.com");
						}
					}
					else
					{
						supportedIds.ymtix(sshPrivateKey.KeyAlgorithmId);
					}
					// Bare keys add their own algorithm flag. Certificates add flags through
					// AddCertificateAlgorithm, which also records the RSA key size.
					if (certificate == null)
					{
						keyAlgorithms |= sshPrivateKey.KeyAlgorithm;
					}
					else
					{
						AddCertificateAlgorithm(certificate, ref certificateAlgorithms, ref rsaKeySize);
					}
				}
				foreach (CertificateChain certificateChain in this.server.Certificates)
				{
					Certificate leafCertificate = certificateChain.LeafCertificate;
					if (leafCertificate != null)
					{
						AddCertificateAlgorithm(leafCertificate, ref certificateAlgorithms, ref rsaKeySize);
					}
				}
				List<string> list = sshParameters.ozjpa(keyAlgorithms, certificateAlgorithms, rsaKeySize);
				int i = 0;
				// Decrementing i after RemoveAt cancels the increment that follows, so the element
				// shifted into slot i is checked next. For the list [a, x, b] with x unsupported,
				// it becomes [a, b], and b is still examined.
				while (i < list.Count)
				{
					string value = list[i];
					if (!supportedIds.cqgfx(value))
					{
						list.RemoveAt(i--);
					}
					i++;
				}
				return list.ToArray();
			}

			/// <summary>
			/// Turns a certificate's key type into a host key flag. For RSA, rsaKeySize is
			/// overwritten, so the last RSA certificate seen sets the value. For ECDSA, the curve
			/// OID selects the flag, and an unlisted curve adds nothing.
			/// </summary>
			private static void AddCertificateAlgorithm(Certificate certificate, ref SshHostKeyAlgorithm hostKeyAlgorithm, ref int rsaKeySize)
			{
				switch (certificate.KeyAlgorithm)
				{
				case KeyAlgorithm.RSA:
					hostKeyAlgorithm |= SshHostKeyAlgorithm.RSA;
					rsaKeySize = certificate.GetKeySize();
					return;
				case KeyAlgorithm.DSA:
					hostKeyAlgorithm |= SshHostKeyAlgorithm.DSS;
					return;
				case KeyAlgorithm.ECDsa:
				{
					AlgorithmIdentifier algorithmIdentifier = certificate.jdnav();
					switch (nvmaz.yvsgi(algorithmIdentifier))
					{
					case "1.2.840.10045.3.1.7":
						hostKeyAlgorithm |= SshHostKeyAlgorithm.ECDsaNistP256;
						break;
					case "1.3.132.0.34":
						hostKeyAlgorithm |= SshHostKeyAlgorithm.ECDsaNistP384;
						break;
					case "1.3.132.0.35":
						hostKeyAlgorithm |= SshHostKeyAlgorithm.ECDsaNistP521;
						break;
					}
					return;
				}
				default:
					return;
				}
			}

			/// <summary>
			/// Returns null when no key matches the requested name, and otherwise a signer bound to
			/// that name.
			/// </summary>
			public override pavfb ffemw(string pubAlgorithm)
			{
				SshPrivateKey sshPrivateKey = this.FindHostKey(pubAlgorithm);
				if (sshPrivateKey == null)
				{
					return null;
				}
				return new pphcv.HostKeySigner(sshPrivateKey, pubAlgorithm);
			}

			/// <summary>
			/// Maps each negotiated algorithm name to a key type and a HostKeyKind. All RSA
			/// signature variants share one RSA key of the same kind. Unknown names give null.
			/// </summary>
			private SshPrivateKey FindHostKey(string algorithmId)
			{
				switch (algorithmId)
				{
				case "ssh-rsa":
					return this.host.FindKey(SshHostKeyAlgorithm.RSA, pphcv.HostKeyKind.Plain);
				case "rsa-sha2-512":
				case "ssh-rsa-sha384@ssh.com":
				case "ssh-rsa-sha512@ssh.com":
					return this.host.FindKey(SshHostKeyAlgorithm.RSA, pphcv.HostKeyKind.Plain);
				case "rsa-sha2-256":
				case "ssh-rsa-sha256@ssh.com":
					return this.host.FindKey(SshHostKeyAlgorithm.RSA, pphcv.HostKeyKind.Plain);
				case "ssh-dss":
					return this.host.FindKey(SshHostKeyAlgorithm.DSS, pphcv.HostKeyKind.Plain);
				case "x509v3-sign-rsa":
				case "x509v3-rsa2048-sha256":
				case "x509v3-sign-rsa-sha256@ssh.com":
					return this.host.FindKey(SshHostKeyAlgorithm.RSA, pphcv.HostKeyKind.X509Certificate);
				case "ecdsa-sha2-nistp256":
					return this.host.FindKey(SshHostKeyAlgorithm.ECDsaNistP256, pphcv.HostKeyKind.Plain);
				case "ecdsa-sha2-nistp384":
					return this.host.FindKey(SshHostKeyAlgorithm.ECDsaNistP384, pphcv.HostKeyKind.Plain);
				case "ecdsa-sha2-nistp521":
					return this.host.FindKey(SshHostKeyAlgorithm.ECDsaNistP521, pphcv.HostKeyKind.Plain);
				case "ecdsa-sha2-1.3.132.0.10":
					return this.host.FindKey(SshHostKeyAlgorithm.ECDsaSecP256K1, pphcv.HostKeyKind.Plain);
				case "x509v3-ecdsa-sha2-nistp256":
					return this.host.FindKey(SshHostKeyAlgorithm.ECDsaNistP256, pphcv.HostKeyKind.X509Certificate);
				case "x509v3-ecdsa-sha2-nistp384":
					return this.host.FindKey(SshHostKeyAlgorithm.ECDsaNistP384, pphcv.HostKeyKind.X509Certificate);
				case "x509v3-ecdsa-sha2-nistp521":
					return this.host.FindKey(SshHostKeyAlgorithm.ECDsaNistP521, pphcv.HostKeyKind.X509Certificate);
				case "x509v3-sign-dss":
					return this.host.FindKey(SshHostKeyAlgorithm.DSS, pphcv.HostKeyKind.X509Certificate);
				case "ssh-ed25519":
					return this.host.FindKey(SshHostKeyAlgorithm.ED25519, pphcv.HostKeyKind.Plain);
				case "rsa-sha2-256-cert-v01@openssh.com":
				case "rsa-sha2-512-cert-v01@openssh.com":
					return this.host.FindKey(SshHostKeyAlgorithm.RSA, pphcv.HostKeyKind.OpenSshCertificate);
				case "ecdsa-sha2-nistp256-cert-v01@openssh.com":
					return this.host.FindKey(SshHostKeyAlgorithm.ECDsaNistP256, pphcv.HostKeyKind.OpenSshCertificate);
				case "ecdsa-sha2-nistp384-cert-v01@openssh.com":
					return this.host.FindKey(SshHostKeyAlgorithm.ECDsaNistP384, pphcv.HostKeyKind.OpenSshCertificate);
				case "ecdsa-sha2-nistp521-cert-v01@openssh.com":
					return this.host.FindKey(SshHostKeyAlgorithm.ECDsaNistP521, pphcv.HostKeyKind.OpenSshCertificate);
				case "ssh-ed25519-cert-v01@openssh.com":
					return this.host.FindKey(SshHostKeyAlgorithm.ED25519, pphcv.HostKeyKind.OpenSshCertificate);
				default:
					return null;
				}
			}

			/// <summary>
			/// Creates the authentication request object for one attempt. It carries the server,
			/// this host, the ServerSession found through gengq, the source endpoint, the user name
			/// and the method.
			/// </summary>
			dmmqp mfdef.vjoww(xhnjy session, EndPoint sourceEndPoint, string username, string method)
			{
				ServerSession serverSession = (ServerSession)session.gengq;
				return new iqash(this.server, this.host, serverSession, sourceEndPoint, username, method);
			}

			erkss mfdef.errft()
			{
				return this;
			}

			private readonly FileServer server;

			private readonly pphcv host;
		}
	}
}
