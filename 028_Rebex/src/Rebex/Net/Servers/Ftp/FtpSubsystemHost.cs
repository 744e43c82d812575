/*
 * Hosts one FTP module for a server by turning accepted sockets into FtpSubsystem and
 * ServerSession pairs and tracking the live ones in an id-keyed dictionary guarded by a lock.
 * PrepareSession asks the server whether the client may connect, gathers certificate chains, and
 * only then allocates an id, starts and registers the session before running it. OnSessionDisposed
 * removes the entry and reports the closure. Login, authentication, password-change and
 * file-system methods delegate to the server's hooks and user objects. Cancel and StopAsyncDerived
 * close every registered session, without and with waiting.
 */
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Net.Servers.Ftp;
using Rebex.Security.Certificates;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Rebex.Net.Servers.Ftp
{
	internal class FtpSubsystemHost : ServerModuleHost
	{
		/// <summary>
		/// Static, so it is shared by every host in the process; Interlocked increments make ids
		/// start at 1 and keep them distinct.
		/// </summary>
		private static int nextSessionId;

		private readonly Server server;
		private readonly Type serverType;
		private readonly FtpModule ftp;
		private readonly SslMode sslMode;

		/// <summary>
		/// Guards the sessions dictionary, which accept, dispose and shutdown paths touch from
		/// different threads.
		/// </summary>
		private readonly object locker = new object();
		private readonly Dictionary<int, ServerSession> sessions;
		/// <summary>
		/// Set by Add so that a second FTP module is refused.
		/// </summary>
		private bool ftpBound;
		private FileServerSettings sm;
		public FileServerSettings Settings
		{
			[System.Diagnostics.DebuggerStepThrough]
			get => this.sm;
			[System.Diagnostics.DebuggerStepThrough]
			private set => this.sm = value;
		}

		public FtpSubsystemHost(Server server, FtpModule ftp, SslMode sslMode) : base(server)
		{
			this.server = server;
			this.ftp = ftp;
			this.sslMode = sslMode;
			this.serverType = server.GetType();
			this.sessions = new Dictionary<int, ServerSession>();
			// The cast throws unless the server's settings are FileServerSettings.
			this.Settings = (FileServerSettings)server.Settings;
		}

		// Indicating whether the client must negotiate SSL mode (setting value)
		public bool IsSslNegotiationRequired
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Connection is always SSL encrypted
				if (this.sslMode == SslMode.Implicit) return true;
				if (this.sslMode == SslMode.None) return false;

				// For any other mode, TLS is required when control protection is left at its
				// default value, or when control is Optional but data is Required. Example:
				// Optional control with Required data gives true, while Optional with Optional
				// gives false.
				return this.Settings.FtpControlProtection == default(FtpProtection) ||
					(this.Settings.FtpControlProtection == FtpProtection.Optional && this.Settings.FtpDataProtection == FtpProtection.Required);
			}
		}

		protected internal override void Add(ServerModule module)
		{
			// Reject non-FTP modules
			if (!(module is FtpModule))
				throw new NotSupportedException("The " + module.Name + " module cannot be hosted as an " + "FTP" + " subsystem.");

			// Reject a second FTP module
			if (this.ftpBound)
				throw new NotSupportedException("Module of same kind is already bound.");

			this.ftpBound = true;
			base.Add(module);
		}

		internal override void CreateSession(CustomChannel ch, object context, EndPoint ccpep, EndPoint locep)
		{
			throw new NotSupportedException("FTP module host does not support custom channels.");
		}

		internal override void CreateSession(Socket socket, EndPoint property, EndPoint locep)
		{
			// Proceeds only when the passed endpoints are the socket's own local and remote
			// endpoints; anything else is refused.
			if (socket.LocalEndPoint == property && socket.RemoteEndPoint == locep)
				this.PrepareSession(socket);
			else
				throw new NotSupportedException("FTP module host does not support custom sockets.");
		}

		internal override void PrepareSession(Socket socket)
		{
			EndPoint ccpep;
			FtpSubsystem ss;
			ServerSession session;
			// Removal in the catch block is harmless before an id is allocated, because nothing
			// has been registered yet.
			int sessionId = -1;
			// Stays true on every early return and exception, so finally closes the socket; it is
			// cleared only when ownership passes to the async reply send or to the started
			// session.
			bool closeSocket = true;

			try
			{
				// Get the endpoint's address
				ccpep = socket.RemoteEndPoint;
				this.server.Log(LogLevel.Info, "Accepted FTP connection from {0}.", ccpep);

				if (!(ccpep is IPEndPoint))
				{
					this.server.Log(LogLevel.Info, "Rejecting FTP connection from {0} (no IP endpoint).", ccpep);
					return;
				}

				// Create a Channel
				if (!this.server.TryGetClientContext(ccpep, socket.LocalEndPoint, out object context, out string message, out int code))
				{
					if (string.IsNullOrEmpty(message))
						this.server.Log(LogLevel.Info, "Rejecting FTP connection from {0}.", ccpep);
					else
					{
						// Newlines are flattened so the log entry stays on one line.
						if (this.server.IsEnabled(LogLevel.Info))
							this.server.Log(LogLevel.Info, "Rejecting FTP connection from {0} ({1}).", ccpep, message.Replace("\r\n", " ").Replace("\n", " "));

						// The client gets a 421 reply carrying the rejection message, and the
						// socket is closed only after the send completes, so finally must not
						// close it first.
						ArraySegment<byte> reply = FtpReplyEncoder.Concat("421", message, this.Settings.FtpEncoding);
						closeSocket = false;
						SocketSender.SendAsync(socket, reply).Then(t => socket.Close()).Observe();
					}

					return;
				}

				// Citation chain generation
				List<CertificateChain> chains = new List<CertificateChain>();
				foreach (CertificateChain chain in this.server.Certificates)
					chains.Add(chain);

				// Adds chains for key certificates the server has not already registered, so no
				// certificate appears twice.
				foreach (SshPrivateKey key in this.server.Keys)
				{
					Certificate cert = key.Certificate;
					if (cert != null && !this.server.HasCertificate(cert.Thumbprint))
					{
						CertificateChain chain = key.GetCertificateChain();
						if (chain != null) chains.Add(chain);
					}
				}

				// Without any chain, a session that must negotiate TLS could never do so, so it is
				// refused up front.
				if (this.IsSslNegotiationRequired && chains.Count == 0)
				{
					this.server.Log(LogLevel.Error, "Rejecting FTP connection from {0} (no server certificate, TLS_mode={1}, control_protection={2}, data_protection={3}).", ccpep, this.sslMode, this.Settings.FtpControlProtection, this.Settings.FtpDataProtection);
					return;
				}

				sessionId = System.Threading.Interlocked.Increment(ref nextSessionId);

				ss = new FtpSubsystem(this, sessionId, socket, this.sslMode, chains.ToArray(), message);
				session = new ServerSession(ss);
				session.Context = context;
				// The session is started before it is registered; if Start throws, the catch block
				// finds nothing to remove.
				ss.Start(session);

				lock (this.locker)
					this.sessions.Add(sessionId, session);

				// From here on, the session owns the socket.
				closeSocket = false;
			}
			catch (Exception ex)
			{
				lock (this.locker)
					this.sessions.Remove(sessionId);

				this.server.Log(LogLevel.Warn, "Error while initializing session: {0}", ex);
				return;
			}
			finally
			{
				if (closeSocket)
					socket.Close();
			}

			// ss and session are assigned here, because every path that skips them has already
			// returned.
			try
			{
				this.server.Log(LogLevel.Warn, this.serverType, sessionId, "Started on connection from {0}.", ccpep);

				ss.LogWriter = this.server.LogWriter;
				// The handler is attached before Run, so a session that ends during Run still
				// leaves the dictionary.
				ss.Disposed += this.OnSessionDisposed;
				ss.Run();
			}
			catch (Exception ex)
			{
				// Once the entry is gone, a later Disposed event finds no entry and returns
				// without logging.
				lock (this.locker)
					this.sessions.Remove(sessionId);

				this.server.LogException(session, this.serverType, ex);
			}
		}

		private void OnSessionDisposed(object sender, EventArgs<Exception> e)
		{
			// Remove the list of sessions by ID.
			FtpSubsystem ss = (FtpSubsystem)sender;
			lock (this.locker)
			{
				// A false result means the session was already removed, so the closure is logged
				// and reported at most once per id.
				if (!this.sessions.Remove(ss.Id))
					return;
			}

			// Log the exception the session ended with, if any
			ServerSession session = (ServerSession)ss.Session;
			if (e.Value != null)
				this.server.LogException(session, this.serverType, e.Value);

			this.server.Log(LogLevel.Warn, this.serverType, ss.Id, "Closed connection from {0}.", session.ClientEndPoint);
			this.server.OnSessionClosed(session);
		}

		internal async Task<Tuple<bool, ServerUser, string>> TestLoginAsync(ServerSession session, string username)
		{
			Server.UserValidationContext ctx = await this.server.OnUserValidatingAsync(session, username).ConfigureAwait(false);

			// Login may proceed when validation supplied a user or when password authentication is
			// among the supported methods.
			bool allowed = ctx.User != null || (ctx.AuthenticationMethodsSupported & AuthenticationMethods.Password) != 0;

			return new Tuple<bool, ServerUser, string>(allowed, ctx.User, ctx.Message);
		}

		internal async Task<Tuple<ServerUser, string>> AuthenticateAsync(ServerSession session, string username, string password)
		{
			Server.ClientCredentials cred = new Server.ClientCredentials(password);

			Server.AuthenticationContext ctx = await this.server.OnPasswordValidatingAsync(session, username, cred, false).ConfigureAwait(false);
			ServerUser user = ctx.User;

			// partial authentication is not supported
			if (user != null && ctx.PartialAuthentication)
			{
				this.server.Log(LogLevel.Warn, this.serverType, session.Id, "Partial authentication not supported for FTP.", username);
				user = null;
			}

			// logging
			if (user != null)
				this.server.Log(LogLevel.Warn, this.serverType, session.Id, "Authentication for '{0}' succeeded.", username);
			else
				this.server.Log(LogLevel.Warn, this.serverType, session.Id, "Authentication for '{0}' failed.", username);

			return new Tuple<ServerUser, string>(user, ctx.Message);
		}

		internal async Task<Tuple<bool, string>> ChangePasswordAsync(ServerSession session, string username, string oldPassword, string newPassword)
		{
			return await this.server.OnPasswordChangingAsync(session, username, oldPassword, newPassword).ConfigureAwait(false);
		}

		internal ICustomDataChannelCommands CreateFileSystemChannel(ServerSession session, ServerUser user)
		{
			return new FileSystemTunnel(this.server, this.ftp, this, session, user);
		}

		internal IFileSystem CreateFileSystem(ServerSession session, ServerUser user, ICustomDataChannelCommands ccohob)
		{
			// Only a FileServerUser on a FileServer gets a real file system, and it must expose a
			// root directory; any other pair gets a FakeFileSystem.
			if (user is FileServerUser fsUser && this.server is FileServer fsServ)
			{
				IFileSystem ctVfs = fsUser.CreateFileSystem(fsServ, session, ccohob);
				if (ctVfs == null)
					throw new FtpSessionException("File system not available.", false);

				// Treat a missing root directory as a failure.
				if (ctVfs.GetDirectoryInfoHandle("/") == null)
					throw new FtpSessionException("Virtual root directory does not exist.", false);

				return ctVfs;
			}
			else
			{
				return new FakeFileSystem();
			}
		}

		internal override IEnumerable<ServerSession> GetSessions()
		{
			lock (this.locker)
			{
				// Returns a copy, so callers can iterate while closing sessions remove themselves
				// under the same lock.
				ServerSession[] addr = new ServerSession[this.sessions.Count];
				this.sessions.Values.CopyTo(addr, 0);
				return addr;
			}
		}

		// Closes all sessions without waiting.
		internal override void Cancel()
		{
			foreach (ServerSession session in this.GetSessions())
				session.CloseAsync().FireForget();
		}

		internal override async Task StopAsyncDerived()
		{
			// Sessions are closed one after another, each awaited before the next starts.
			foreach (ServerSession session in this.GetSessions())
				await session.CloseAsync().ConfigureAwait(false);
		}
	}
}
