/*
 * Hosts the FTP module on a server by taking accepted sockets, checking them with the server's
 * access check, collecting certificate chains and starting one channel and session per connection.
 * Live sessions are kept in a dictionary keyed by an id from a static counter, and every access to
 * it goes through syncRoot. Sessions leave the dictionary when start-up fails or when their
 * channel raises its close event, which then logs and hands the session back to the server.
 * Authentication and file system creation for a session are passed on to the server and the user
 * object, and shutdown works on a copied snapshot of the sessions.
 */
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Ftp;
using Rebex.Net.Servers.Core;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Rebex.Security.Cryptography;

namespace ityul
{
	/// <summary>
	/// The FTP module host.
	/// </summary>
	internal class exaob: ServerModuleHost
	{
		/// <summary>
		/// Static, so ids are unique across every host instance in the process; it is only changed
		/// through Interlocked.Increment, so the first session gets id 1.
		/// </summary>
		private static int lastSessionId = 0;
		private readonly Server server;
		private readonly Type serverType;
		private readonly FtpModule ftpModule;
		private readonly SslMode sslMode;
		private readonly object syncRoot = new object();
		/// <summary>
		/// Guarded by syncRoot in every read and write, including the snapshot copy in aejyf.
		/// </summary>
		private readonly Dictionary<int, ServerSession> activeSessions;
		/// <summary>
		/// Set by Add so that at most one FTP module can be bound to this host.
		/// </summary>
		private bool moduleBound = false;


		/// <summary>
		/// Gets the FTP server settings.
		/// </summary>
		public FileServerSettings liudw { get; private set; }

		/// <summary>
		/// Gets a value indicating control channel protection.
		/// </summary>
		public bool xaqtf
		{
			get
			{
				// Implicit TLS always counts as protected and None never does; other modes count
				// as protected when control protection is left at its default value, or when it is
				// Optional while data protection is Required (Optional with Optional gives false).
				if (sslMode == SslMode.Implicit)
					return true;

				if (sslMode == SslMode.None)
					return false;

				return
					liudw.FtpControlProtection == default(FtpProtection) ||
					(liudw.FtpControlProtection == FtpProtection.Optional && liudw.FtpDataProtection == FtpProtection.Required);
			}
		}

		/// <summary>
		/// Initializes a new instance if the <see cref="exaob"/> class.
		/// </summary>
		public exaob(Server server, FtpModule ftpModule, SslMode sslMode): base(server)
		{
			this.server = server;
			this.ftpModule = ftpModule;
			this.sslMode = sslMode;
			serverType = server.GetType();
			activeSessions = new Dictionary<int, ServerSession>();
			// The cast throws if the server's settings are not FileServerSettings.
			liudw = (FileServerSettings) server.Settings;
		}

		protected internal override void Add(ServerModule module)
		{
			if (!(module is FtpModule))
				throw new NotSupportedException("The " + module.Name + " module cannot be hosted as an FTP subsystem.");

			if (moduleBound)
				throw new NotSupportedException("Module of same kind is already bound.");

			moduleBound = true;
			base.Add(module);
		}

		internal override void wmimm(cxkll channel, object context, EndPoint localEndPoint, EndPoint remoteEndPoint)
		{
			throw new NotSupportedException("FTP module host does not support custom channels.");
		}

		internal override void mzrwf(Socket socket, EndPoint localEndPoint, EndPoint remoteEndPoint)
		{
			// Uses reference equality, so endpoints that are equal in value but are not the
			// socket's own objects are still rejected.
			if (!ReferenceEquals(socket.LocalEndPoint, localEndPoint) ||
				!ReferenceEquals(socket.RemoteEndPoint, remoteEndPoint))
				throw new NotSupportedException("FTP module host does not support custom sockets.");

			qdigh(socket);
		}

		internal override void qdigh(Socket socket)
		{
			// While success stays true, the finally block closes the socket; it is cleared once
			// another part takes over closing it.
			var sessionId = -1;
			var success = true;

			try
			{
				var clientEndPoint = socket.RemoteEndPoint;

				server.dypoq(LogLevel.Debug, "Accepted FTP connection from {0}.", clientEndPoint);

				var ipEndPoint = clientEndPoint as IPEndPoint;
				if (ipEndPoint == null)
				{
					server.dypoq(LogLevel.Debug, "Rejecting FTP connection from {0} (no IP endpoint).", clientEndPoint);
					return;
				}

				object aclContext;
				string aclMessage;
				int aclSuggestedDelay;

				if (!server.jnozt(ipEndPoint, socket.LocalEndPoint, out aclContext, out aclMessage, out aclSuggestedDelay))
				{
					// Without an access message the connection is only logged and then closed by
					// the finally block.
					if (string.IsNullOrEmpty(aclMessage))
						server.dypoq(LogLevel.Debug, "Rejecting FTP connection from {0}.", clientEndPoint);
					else
					{
						if (server.nrnie(LogLevel.Debug))
						{
							server.ofude(
								LogLevel.Debug,
								"Rejecting FTP connection from {0} ({1}).",
								new object[] { clientEndPoint, aclMessage.Replace("\r\n", " ").Replace("\n", " ") });
						}

						var message = vdmus.ydctu("421", aclMessage, liudw.FtpEncoding);
						// The socket must stay open for the 421 reply, so it is closed by the
						// continuation after the send rather than by the finally block.
						success = false;
						var task = yehee.smajf(socket, message);
						tmirz.gehnn(tmirz.mdzie(task, t => socket.Close()));
					}

					return;
				}

				// get certificates

				var certificateChains = new List<CertificateChain>();
				foreach (CertificateChain c in server.Certificates)
					certificateChains.Add(c);

				// A key's certificate is added only when server.fozir returns false for its
				// thumbprint and a chain can be built.
				foreach (SshPrivateKey k in server.Keys)
				{
					var cert = k.Certificate;
					if (cert != null && !server.fozir(cert.Thumbprint))
					{
						var certchain = k.GetCertificateChain();
						if (certchain != null)
							certificateChains.Add(certchain);
					}
				}

				// check if we have certificates for SSL/TLS

				if (xaqtf && certificateChains.Count == 0)
				{
					server.ofude(
						LogLevel.Error,
						"Rejecting FTP connection from {0} (no server certificate, TLS_mode={1}, control_protection={2}, data_protection={3}).",
						new object[] { clientEndPoint, sslMode, liudw.FtpControlProtection, liudw.FtpDataProtection });
					return;
				}

				// initialize session

				sessionId = Interlocked.Increment(ref lastSessionId);
				var channel = new bjfrq(this, sessionId, socket, sslMode, certificateChains.ToArray(), aclMessage);
				var session = new ServerSession(channel);

				session.Context = aclContext;
				// The session is linked to its channel and given the access context before it
				// becomes visible in activeSessions.
				channel.bceun(session);

				lock (syncRoot)
					activeSessions.Add(sessionId, session);

				// From here the channel owns the socket, so neither the finally block nor the
				// catch paths close it.
				success = false;

				try
				{
					server.ghzsh(LogLevel.Info, serverType, sessionId, "Started on connection from {0}.", new object[] { clientEndPoint });
					channel.kvjqz = server.LogWriter;
					channel.ufeqg += this.OnSessionClosed;
					channel.khuto();
				}
				catch (Exception ex)
				{
					// If starting fails the session is taken out again and the exception goes to
					// server.seyyz.
					lock (syncRoot)
						activeSessions.Remove(sessionId);

					server.seyyz(session, serverType, ex);
				}
			}
			catch (Exception ex)
			{
				lock (syncRoot)
					activeSessions.Remove(sessionId);

				server.dypoq(LogLevel.Info, "Error while initializing session: {0}", ex);
			}
			finally
			{
				if (success)
					socket.Close();
			}
		}

		private void OnSessionClosed(object sender, htlfy<Exception> e)
		{
			var session = (bjfrq)sender;

			ServerSession ourSession;
			lock (syncRoot)
			{
				// Remove returning false means the session is not or no longer registered, so the
				// logging and server.uhhwh run at most once per id.
				if (!activeSessions.Remove(session.pvoup))
					return;
			}

			ourSession = (ServerSession) session.lojmx;
			if (e.ewzbz != null)
				server.seyyz(ourSession, serverType, e.ewzbz);

			server.ghzsh(
				LogLevel.Info,
				serverType,
				session.pvoup,
				"Closed connection from {0}.",
				new object[] { ourSession.ClientEndPoint });

			server.uhhwh(ourSession);
		}

		internal async zqpvy<dadbr<bool, ServerUser, string>> lcehk(ServerSession session, string username)
		{
			var auth = await tmirz.ymuij(server.srcto(session, username), false);

			var user = auth.sewny;
			var am = auth.texxg;

			// Returns true when a user is already known or the Password method flag is set, along
			// with the user and auth.llaln.
			return new dadbr<bool, ServerUser, string>(user != null || (am & AuthenticationMethods.Password) != 0, user, auth.llaln);
		}

		/// <summary>
		/// Authenticates a user with the given password.
		/// </summary>
		internal async zqpvy<ojohz<ServerUser, string>> sbnne(ServerSession session, string username, string password)
		{
			var emptyContext = new Server.vfwvk(password);

			bool withPublicKey = false;
			var authResult = await tmirz.ymuij(server.ilmvu(
				session,
				username,
				emptyContext,
				withPublicKey), false);

			var user = authResult.uysfs;

			// A partial result counts as failure: the user is cleared, so the failure branch logs
			// and null is returned.
			if (user != null && authResult.kevtd)
			{
				// FTP does not support multi-factor authentication.

				server.ghzsh(
					LogLevel.Info,
					serverType,
					session.Id,
					"Partial authentication not supported for FTP.",
					new object[] { username });

				user = null;
			}

			if (user != null)
			{
				server.ghzsh(
					LogLevel.Info,
					serverType,
					session.Id,
					"Authentication for '{0}' succeeded.",
					new object[] { username });
			}
			else
			{
				server.ghzsh(
					LogLevel.Info,
					serverType,
					session.Id,
					"Authentication for '{0}' failed.",
					new object[] { username });

			}

			return new ojohz<ServerUser, string>(user, authResult.solgd);
		}

		internal async zqpvy<ojohz<bool, string>> tapyg(ServerSession session, string path, string privateKey, string comment)
		{
			return await tmirz.ymuij(server.xdcoy(session, path, privateKey, comment), false);
		}

		internal uvssn stzuz(ServerSession session, ServerUser user)
		{
			return new hxapy(server, ftpModule, this, session, user);
		}

		internal kiwjg yemve(ServerSession session, ServerUser user, uvssn underlyingFileSystem)
		{
			var u = user as FileServerUser;
			var s = server as FileServer;

			// Only a FileServerUser on a FileServer gets its own file system; any other pair falls
			// back to a new kbnhc.
			if (u != null && s != null)
			{
				var fs = u.ccftl(s, session, underlyingFileSystem);
				if (fs == null)
					throw new FtpSessionException("File system not available.", false);

				// The file system must resolve the virtual root "/", otherwise the session gets an
				// FtpSessionException.
				if (fs.errce("/") == null)
					throw new FtpSessionException("Virtual root directory does not exist.", false);

				return fs;
			}

			return new kbnhc();
		}

		internal override IEnumerable<ServerSession> aejyf()
		{
			lock (syncRoot)
			{
				// Copying under the lock lets callers walk the sessions without holding it, while
				// closing sessions remove themselves from the dictionary.
				var sessions = new ServerSession[activeSessions.Count];
				activeSessions.Values.CopyTo(sessions, 0);
				return sessions;
			}
		}

		internal override void qohbs()
		{
			// Each kvvjy task is passed to tmirz.cmhtu without being awaited, whereas rxvtb awaits
			// each session's task in turn.
			foreach (var s in aejyf())
				tmirz.cmhtu(s.kvvjy());
		}

		internal override async yrpio rxvtb()
		{
			foreach (var session in aejyf())
				await tmirz.zamqo(session.kvvjy(), false);
		}
	}
}
