/*
 * Hosts one FTP module on a server. For each accepted socket it checks the remote endpoint and the
 * server's admission check, then collects certificate chains. If that passes, it builds a numbered
 * channel and session and keeps the session in a lock-guarded dictionary until the channel's close
 * event removes it. Authentication, password change and file-system lookup are forwarded to the
 * server for the sessions it creates. A second class collects text lines and keeps a running
 * length in which each line adds two characters beyond its own length.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.ExceptionServices;

using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Net.Servers.Ftp;
using Rebex.Security.Certificates;

namespace lagni
{
	class pglni : ServerModuleHost
	{
		/// <summary>
		/// Shared by every host instance; Interlocked.Increment hands out ids starting at 1, so the
		/// -1 default in jmkzs marks a connection that never got an id.
		/// </summary>
		private static int lastSessionId;
		private readonly Server server;
		private readonly Type serverType;
		private readonly Rebex.Net.Servers.Ftp.FtpModule module;
		private readonly SslMode sslMode;
		private readonly object syncRoot;
		/// <summary>
		/// Live sessions keyed by id; every read or write in this class takes syncRoot first.
		/// </summary>
		private readonly Dictionary<int, ServerSession> sessions;
		/// <summary>
		/// Set by the first successful Add so a host accepts only one FTP module.
		/// </summary>
		private bool moduleBound;
		public FileServerSettings kwriw { get; private set; }

		public pglni(Server server, Rebex.Net.Servers.Ftp.FtpModule module, SslMode sslMode) : base(server)
		{
			syncRoot = new Object();
			this.server = server;
			this.module = module;
			this.sslMode = sslMode;
			serverType = server.GetType();
			sessions = new Dictionary<int, ServerSession>();
			kwriw = (FileServerSettings) server.Settings;
		}

		/// <summary>
		/// Tells whether a server certificate is required. Implicit mode always needs one and None
		/// never does. Other modes need one when control protection has its default value, or is
		/// Optional while data protection is Required. For example, Optional control with Optional
		/// data gives false.
		/// </summary>
		public bool zyfft
		{
			get
			{
				if (sslMode == SslMode.Implicit)
				{
					return true;
				}
				else
				{
					if (sslMode == SslMode.None)
					{
						return false;
					}
					else
					{
						// && binds tighter than ||, so the Optional/Required pair is tested as one
						// alternative.
						return (kwriw.FtpControlProtection == default(Rebex.Net.Servers.FtpProtection) || kwriw.FtpControlProtection == Rebex.Net.Servers.FtpProtection.Optional && kwriw.FtpDataProtection == Rebex.Net.Servers.FtpProtection.Required);
					}
				}
			}
		}

		protected internal override void Add(ServerModule module)
		{
			if (!(module is Rebex.Net.Servers.Ftp.FtpModule))
			{
				throw new NotSupportedException("The " + module.Name + " module cannot be hosted as an FTP subsystem.");
			}

			if (moduleBound)
			{
				throw new NotSupportedException("Module of same kind is already bound.");
			}

			moduleBound = true;
			base.Add(module);
		}

		internal override void rxrbr(xvjbg channel, object state, EndPoint localEndPoint, EndPoint remoteEndPoint)
		{
			throw new NotSupportedException("FTP module host does not support custom channels.");
		}

		/// <summary>
		/// The endpoints are compared by reference, so only the very objects the socket reports are
		/// accepted; anything else is rejected.
		/// </summary>
		internal override void sjnxw(Socket socket, EndPoint localEndPoint, EndPoint remoteEndPoint)
		{
			if ((object) socket.LocalEndPoint == (object) localEndPoint && (object) socket.RemoteEndPoint == (object) remoteEndPoint)
			{
				jmkzs(socket);
				return;
			}

			throw new NotSupportedException("FTP module host does not support custom sockets.");
		}

		/// <summary>
		/// Works in two phases. The first validates, builds the channel and registers the session;
		/// closeSocket stays true on every early return and exception, so finally closes the
		/// socket. The second phase starts the channel.
		/// </summary>
		internal override void jmkzs(Socket socket)
		{
			EndPoint remoteEndPoint;
			luaeo channel;
			ServerSession session;
			int sessionId = -1;
			bool closeSocket = true;
			try
			{
				remoteEndPoint = socket.RemoteEndPoint;
				server.cgjai(LogLevel.Debug, "Accepted FTP connection from {0}.", remoteEndPoint);
				// Returning here leaves closeSocket true, so the finally block closes the socket.
				if (!(remoteEndPoint is IPEndPoint))
				{
					server.cgjai(LogLevel.Debug, "Rejecting FTP connection from {0} (no IP endpoint).", remoteEndPoint);
					return;
				}

				object context;
				string message;
				int status;
				if (!server.jbdld(remoteEndPoint, socket.LocalEndPoint, out context, out message, out status))
				{
					// With no message the socket is just closed; with one, the client first
					// receives a 421 reply.
					if (string.IsNullOrEmpty(message))
					{
						server.cgjai(LogLevel.Debug, "Rejecting FTP connection from {0}.", remoteEndPoint);
					}
					else
					{
						if (server.zuygz(LogLevel.Debug))
						{
							// Line breaks are replaced by spaces so the message fits in a single
							// log entry.
							server.buzei(LogLevel.Debug, "Rejecting FTP connection from {0} ({1}).", remoteEndPoint, message.Replace("\r\n", " ").Replace("\n", " "));
						}

						ArraySegment<byte> response = mfyql.kqbpc("421", message, kwriw.FtpEncoding);
						// Ownership of the socket passes to the send continuation, which closes it
						// after the 421 reply is written; the finally block must not close it
						// first.
						closeSocket = false;
						ltlue.hsqne(ltlue.nvzlt(wabda.mfyxu(socket, response), new Action<Task>(_ => socket.Close())));
					}

					return;
				}

				List<CertificateChain> chains = new List<CertificateChain>();
				foreach (CertificateChain chain in server.Certificates)
				{
					chains.Add(chain);
				}

				// Key certificates are added only when nhbjt returns false for their thumbprint,
				// and only if a chain can be built.
				foreach (SshPrivateKey key in server.Keys)
				{
					Certificate certificate = key.Certificate;
					if (certificate != null && !server.nhbjt(certificate.Thumbprint))
					{
						CertificateChain keyChain = key.GetCertificateChain();
						if (keyChain != null)
						{
							chains.Add(keyChain);
						}
					}
				}

				// A required certificate with no chain available ends the connection here, before
				// any id is spent.
				if (zyfft && chains.Count == 0)
				{
					server.buzei(LogLevel.Error, "Rejecting FTP connection from {0} (no server certificate, TLS_mode={1}, control_protection={2}, data_protection={3}).", remoteEndPoint, sslMode, kwriw.FtpControlProtection, kwriw.FtpDataProtection);
					return;
				}

				sessionId = Interlocked.Increment(ref lastSessionId);
				channel = new luaeo(this, sessionId, socket, sslMode, chains.ToArray(), message);
				session = new ServerSession(channel);
				session.Context = context;
				channel.yqzml(session);
				// The session is registered only after the channel is fully set up.
				lock (syncRoot)
				{
					sessions.Add(sessionId, session);
				}

				closeSocket = false;
			}
			catch (Exception error)
			{
				// If the failure came before an id was assigned, sessionId is -1 and Remove simply
				// returns false.
				lock (syncRoot)
				{
					sessions.Remove(sessionId);
				}

				server.cgjai(LogLevel.Info, "Error while initializing session: {0}", error);
				return;
			}
			finally
			{
				if (closeSocket)
				{
					socket.Close();
				}
			}

			try
			{
				server.ptatm(LogLevel.Info, serverType, sessionId, "Started on connection from {0}.", remoteEndPoint);
				channel.oxwwe = server.LogWriter;
				// The close handler is attached before fkzou runs, so a close during startup still
				// reaches OnSessionClosed.
				channel.ommsx += OnSessionClosed;
				channel.fkzou();
			}
			catch (Exception error)
			{
				lock (syncRoot)
				{
					sessions.Remove(sessionId);
				}

				server.cjqti(session, serverType, error);
			}
		}

		/// <summary>
		/// Only the caller whose Remove succeeds goes on, so error reporting, the close log and
		/// drgnn run at most once per session, even if the startup failure path already removed it.
		/// </summary>
		private void OnSessionClosed(object sender, tysva<Exception> e)
		{
			luaeo channel = (luaeo) sender;
			lock (syncRoot)
			{
				if (!sessions.Remove(channel.nutme))
				{
					return;
				}
			}

			ServerSession session = (ServerSession) channel.xkkev;
			if (e.zwfui != null)
			{
				server.cjqti(session, serverType, e.zwfui);
			}

			server.ptatm(LogLevel.Info, serverType, channel.nutme, "Closed connection from {0}.", session.ClientEndPoint);
			server.drgnn(session);
		}

		/// <summary>
		/// The bool is true when a user was found or password authentication is among the allowed
		/// methods; the string is the token's message.
		/// </summary>
		internal async Task<Tuple<bool, ServerUser, string>> xlovu(ServerSession session, string userName)
		{
			Server.jjpqy token = await server.mfhuz(session, userName).ConfigureAwait(false);
			AuthenticationMethods methods = token.lhpqd;
			ServerUser user = token.tadiu;
			return new Tuple<bool, ServerUser, string>(user != null || (methods & AuthenticationMethods.Password) != 0, user, token.iuvhq);
		}

		/// <summary>
		/// A partial success is treated as failure, because FTP cannot continue with another
		/// method. The outcome's message is returned whatever the result.
		/// </summary>
		internal async Task<Tuple<ServerUser, string>> atrky(ServerSession session, string userName, string password)
		{
			bool partial = false;
			Server.oowpm credentials = new Server.oowpm(password);
			Server.ifbsp outcome = await server.htrwb(session, userName, credentials, partial).ConfigureAwait(false);
			ServerUser user = outcome.bbqct;
			partial = outcome.igzzq;
			if (user != null & partial)
			{
				server.ptatm(LogLevel.Info, serverType, session.Id, "Partial authentication not supported for FTP.", userName);
				user = null;
			}

			if (user != null)
			{
				server.ptatm(LogLevel.Info, serverType, session.Id, "Authentication for '{0}' succeeded.", userName);
			}
			else
			{
				server.ptatm(LogLevel.Info, serverType, session.Id, "Authentication for '{0}' failed.", userName);
			}

			return new Tuple<ServerUser, string>(user, outcome.iuaat);
		}

		internal async Task<Tuple<bool, string>> tpblf(ServerSession session, string userName, string oldPassword, string newPassword)
		{
			return await server.yvdpd(session, userName, oldPassword, newPassword).ConfigureAwait(false);
		}

		internal ezbjy xkgpb(ServerSession session, ServerUser user)
		{
			return new ifprc(server, module, this, session, user);
		}

		/// <summary>
		/// A FileServerUser on a FileServer must yield a file system that resolves "/". Otherwise
		/// an FtpSessionException is thrown. Any other user or server pairing falls back to eyxbk.
		/// </summary>
		internal kdtwp kaavl(ServerSession session, ServerUser user, ezbjy context)
		{
			var fileUser = user as FileServerUser;
			var fileServer = server as FileServer;
			if (fileUser != null && fileServer != null)
			{
				kdtwp fileSystem = fileUser.cqsvp(fileServer, session, context);
				if (fileSystem == null)
				{
					throw new FtpSessionException("File system not available.", false);
				}

				if (fileSystem.sbhrh("/") == null)
				{
					throw new FtpSessionException("Virtual root directory does not exist.", false);
				}

				return fileSystem;
			}

			return new eyxbk();
		}

		/// <summary>
		/// Copies the values under the lock so callers can iterate while sessions close and remove
		/// themselves from the dictionary.
		/// </summary>
		internal override IEnumerable<ServerSession> leixe()
		{
			lock (syncRoot)
			{
				var result = new ServerSession[sessions.Count];
				sessions.Values.CopyTo(result, 0);
				return result;
			}
		}

		/// <summary>
		/// Starts closing every session without waiting for any of them.
		/// </summary>
		internal override void vsqla()
		{
			foreach (ServerSession session in leixe())
			{
				ltlue.urcox(session.CloseAsync());
			}
		}

		/// <summary>
		/// Closes the sessions one after another, waiting for each to finish before starting the
		/// next.
		/// </summary>
		internal override async Task gptsg()
		{
			foreach (ServerSession session in leixe())
			{
				await session.CloseAsync().ConfigureAwait(false);
			}
		}
	}

	/// <summary>
	/// Collects lines in order while prtlh tracks the sum of each line's length plus two. For
	/// example, "220 Ready" (9) and "OK" (2) give 11 + 4 = 15.
	/// </summary>
	internal class zojpi : IEnumerable<string>
	{
		private int totalLength;
		private readonly List<string> lines = new List<string>();
		public int prtlh
		{
			get
			{
				return totalLength;
			}
			private set
			{
				totalLength = value;
			}
		}

		public int higod
		{
			get
			{
				return lines.Count;
			}
		}

		/// <summary>
		/// Each of the formatting overloads below ends here, so prtlh stays in step with the list.
		/// </summary>
		public void hoxro(string line)
		{
			lines.Add(line);
			prtlh += line.Length + 2;
		}

		public void luifu(string format, object arg0)
		{
			hoxro(adgom.uaohe(format, arg0));
		}

		public void huyhd(string format, object arg0, object arg1)
		{
			hoxro(adgom.gzyuo(format, arg0, arg1));
		}

		public void knwal(string format, object arg0, object arg1, object arg2)
		{
			hoxro(adgom.bdktt(format, arg0, arg1, arg2));
		}

		public void ukglt(string format, params object[] args)
		{
			hoxro(adgom.hapyi(format, args));
		}

		/// <summary>
		/// Clears both the list and the total so they cannot disagree.
		/// </summary>
		public void ccudk()
		{
			lines.Clear();
			prtlh = 0;
		}

		public IEnumerator<string> GetEnumerator()
		{
			return lines.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Indexes the list directly; an index outside 0 to higod − 1 throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public string this[int lineIndex]
		{
			get
			{
				return lines[lineIndex];
			}
		}
	}
}
