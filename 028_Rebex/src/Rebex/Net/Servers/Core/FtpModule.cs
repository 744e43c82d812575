// Written from its callers (tvxml/fbijh.cs and Rebex/Net/Servers/Rebex.FileServer.cs create it with a mode for
// FileServerProtocol.Ftp; 058's FTP bindings carry that mode): no built file declares the FTP module. Its host runs
// the Peltalor FTP session (Peltalor/FtpSession.cs, on Peltalor/Commands) on each accepted socket, logs users on
// through Server.CD and gives them their file system as the SFTP subsystem context (CZA) does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Rebex.Commands;
using Rebex.IO;
using Rebex.Net.Protocols;
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Certificates;
using FtpMode = Rebex.SftpServer.Config.RuntimeConfig.FtpMode;

namespace Rebex.Net.Servers.Core
{
	/// <summary>
	/// Serves FTP (RFC 959) on the end point it is bound to, secured with the server's certificate
	/// (Server.Certificates) as RFC 4217 sets out: Explicit offers AUTH TLS, ExplicitTls refuses the
	/// commands that require TLS until AUTH, ExplicitPlain serves plain FTP (AUTH is refused) and
	/// Implicit negotiates TLS from the first byte.
	/// </summary>
	public class FtpModule : ServerModule
	{
		private readonly FtpMode mode;

		public FtpModule(FtpMode mode) : base("FTP")
		{
			this.mode = mode;
		}

		public FtpMode Mode => mode;

		/// <summary>
		/// The ports PASV/EPSV listen on (null: any free port), as the first commit's server settings
		/// held them; here per module, since each FTP binding of the configuration has its own.
		/// </summary>
		public PortRange FtpDataPortRange { get; set; }

		/// <summary>
		/// The address the 227 reply to PASV advertises (null: the control connection's local address).
		/// </summary>
		public IPAddress FtpServerAddress { get; set; }

		internal bool RequiresTls => mode == FtpMode.ExplicitTls || mode == FtpMode.Implicit;

		public override int GetDefaultPort()
		{
			return 21;
		}

		protected internal override ServerModuleHost CreateHost(Server server)
		{
			return new FtpModuleHost(server);
		}
	}

	/// <summary>
	/// Runs an FTP session on each socket accepted on one end point; sessions are listed, found and
	/// closed as QZA does for SSH.
	/// </summary>
	internal sealed class FtpModuleHost : ServerModuleHost
	{
		private readonly object syncRoot = new object();

		private readonly Dictionary<int, ServerSession> sessions = new Dictionary<int, ServerSession>();

		private readonly Type serverType;

		private FtpModule module;

		private int lastSessionId;

		public FtpModuleHost(Server server) : base(server)
		{
			serverType = server.GetType();
		}

		protected internal override void Add(ServerModule module)
		{
			FtpModule ftpModule = module as FtpModule;
			if (ftpModule == null)
			{
				throw new NotSupportedException("This module cannot be hosted on an FTP end point.");
			}
			if (this.module != null)
			{
				throw new InvalidOperationException("Module of same kind is already bound.");
			}
			this.module = ftpModule;
			base.Add(module);
		}

		protected internal override bool Remove(ServerModule module)
		{
			bool removed = base.Remove(module);
			if (removed)
			{
				this.module = null;
			}
			return removed;
		}

		protected internal override void OnAccepted(Socket socket)
		{
			int sessionId = -1;
			FtpServerSession session;
			EndPoint remoteEndPoint;
			try
			{
				remoteEndPoint = socket.RemoteEndPoint;
				Server.QD(LogLevel.Debug, "Accepted connection from {0}.", remoteEndPoint);
				ConnectingEventArgs connectingEventArgs = new ConnectingEventArgs(remoteEndPoint, socket.LocalEndPoint);
				Server.TD(connectingEventArgs);
				if (!connectingEventArgs.Accept)
				{
					Server.QD(LogLevel.Debug, "Rejecting connection from {0}.", remoteEndPoint);
					socket.Close();
					return;
				}
				// As the first commit's FTP host does: a connection that needs TLS while the server has
				// no certificate is refused.
				CertificateChain certificate = module.Mode == FtpMode.ExplicitPlain ? null : Server.Certificates.FirstOrDefault();
				if (module.RequiresTls && certificate == null)
				{
					Server.QD(LogLevel.Error, "Rejecting FTP connection from {0} (no server certificate, TLS_mode={1}).", remoteEndPoint, module.Mode);
					socket.Close();
					return;
				}
				lock (syncRoot)
				{
					do
					{
						lastSessionId = (lastSessionId + 1) & 0xFFFFF;
					}
					while (sessions.ContainsKey(lastSessionId));
					sessionId = lastSessionId;
					session = new FtpServerSession(Server, module, socket, sessionId, certificate);
					sessions.Add(sessionId, new ServerSession(session));
				}
			}
			catch (Exception ex)
			{
				Server.QD(LogLevel.Info, "Error while initializing session: {0}", ex);
				lock (syncRoot)
				{
					sessions.Remove(sessionId);
				}
				socket.Close();
				return;
			}
			Server.QD(LogLevel.Info, serverType, sessionId, "Started on connection from {0}.", remoteEndPoint);
			((PEA)session).HF = Server.LogWriter;
			((PEA)session).MF += OnSessionClosed;
			((PEA)session).TF();
		}

		private void OnSessionClosed(object sender, ValueEventArgs<Exception> e)
		{
			PEA session = (PEA)sender;
			lock (syncRoot)
			{
				sessions.Remove(session.GF);
			}
			if (e.Value != null)
			{
				Server.JD(session.GF, serverType, e.Value);
			}
			Server.QD(LogLevel.Info, serverType, session.GF, "Closed connection from {0}.", session.OF);
			Server.WD(new DisconnectedEventArgs(session.OF));
		}

		internal override void ShutdownServers()
		{
			foreach (ServerSession session in GetSessions())
			{
				session.Close();
			}
		}

		internal override IEnumerable<ServerSession> GetSessions()
		{
			lock (syncRoot)
			{
				return new List<ServerSession>(sessions.Values);
			}
		}

		internal override ServerSession GetSession(int sessionId)
		{
			lock (syncRoot)
			{
				sessions.TryGetValue(sessionId, out ServerSession session);
				return session;
			}
		}
	}

	/// <summary>
	/// One FTP session as the server sees it (PEA, which ServerSession wraps: its id, user, remote end point,
	/// start and close) and as its file system sees it (HZA, the host that DAM reports to). An FTP session has
	/// no SSH channels.
	/// </summary>
	internal sealed class FtpServerSession : PEA, HZA
	{
		private readonly Server server;

		private readonly FtpModule module;

		private readonly int id;

		private readonly EndPoint remoteEndPoint;

		private readonly DateTime started;

		private readonly Peltalor.Commands.FtpSession session;

		private ServerUser user;

		private ILogWriter logWriter;

		private volatile bool closed;

		private EventHandler<ValueEventArgs<Exception>> closedHandlers;

		public FtpServerSession(Server server, FtpModule module, Socket socket, int id, CertificateChain certificate)
		{
			this.server = server;
			this.module = module;
			this.id = id;
			remoteEndPoint = socket.RemoteEndPoint;
			started = DateTime.UtcNow;
			// A client sends ABOR's Telnet Synch as urgent data (RFC 959 4.1.3); it is read in line with the commands.
			socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.OutOfBandInline, true);
			Peltalor.Connection control = new Peltalor.Connection(socket, new Peltalor.LogWriter(server, module.GetType(), id), server.Settings.MaxIdleDuration);
			session = new Peltalor.Commands.FtpSession(control, Logon, certificate, module.RequiresTls, module.Mode == FtpMode.Implicit, server.Settings.MaxIdleDuration, module.FtpDataPortRange, module.FtpServerAddress);
		}

		/// <summary>
		/// The server's own user check (Server.CD, which a server such as 002's overrides); the user's
		/// file system, or null when the logon is refused.
		/// </summary>
		private MPA Logon(string userName, string password)
		{
			ServerUser logged = server.CD(null, userName, remoteEndPoint, password, null);
			if (logged == null)
			{
				server.QD(LogLevel.Info, module.GetType(), id, "Logon of '{0}' refused.", userName);
				return null;
			}
			user = logged;
			SPA fileSystem = ((HZA)this).C();
			if (fileSystem == null)
			{
				server.QD(LogLevel.Info, module.GetType(), id, "User '{0}' has no file system.", userName);
				user = null;
				return null;
			}
			server.QD(LogLevel.Info, module.GetType(), id, "User '{0}' logged on.", userName);
			return fileSystem;
		}

		int PEA.GF => id;

		object PEA.KF => user;

		string PEA.YF => user?.Name;

		EndPoint PEA.OF => remoteEndPoint;

		ILogWriter PEA.HF
		{
			get => logWriter;
			set => logWriter = value;
		}

		XEA[] PEA.CF()
		{
			return new XEA[0];
		}

		/// <summary>
		/// Runs the session in the background; its end raises MF with the error that ended it, if any.
		/// </summary>
		void PEA.TF()
		{
			Task.Run(async delegate
			{
				Exception error = null;
				try
				{
					await session.Run().ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					error = ex;
				}
				closed = true;
				closedHandlers?.Invoke(this, new ValueEventArgs<Exception>(error));
			});
		}

		void PEA.WF()
		{
			session.Close();
		}

		event EventHandler<ValueEventArgs<Exception>> PEA.MF
		{
			add => closedHandlers += value;
			remove => closedHandlers -= value;
		}

		/// <summary>
		/// The connection state as IFM reports it: D while the session runs, I once it is closed.
		/// </summary>
		QEA PEA.JF => closed ? QEA.I : QEA.D;

		DateTime PEA.QF => started;

		string HZA.O(UFM setting, string defaultValue)
		{
			return defaultValue;
		}

		/// <summary>
		/// The user's file system, built as the SFTP subsystem context (CZA) builds it: the user's mapped
		/// folders, authorized and reported through the events of a FileServer; null for a user without folders.
		/// </summary>
		SPA HZA.C()
		{
			return CZA.UserFileSystem(server, user, module.Name, this);
		}

		string HZA.T()
		{
			return "/";
		}

		object HZA.J => user;

		string HZA.Q => user?.Name;

		bool HZA.N(TNA context, JNA output, string name, CommandLineParser parser, out int exitCode, out CNA command)
		{
			exitCode = 0;
			command = null;
			return false;
		}

		Encoding HZA.Z()
		{
			return Encoding.UTF8;
		}

		void HZA.DD(UEA channel, Exception error)
		{
			server.JD(id, module.GetType(), error);
		}

		void HZA.FD(LogLevel level, string format, params object[] args)
		{
			server.QD(level, module.GetType(), id, format, args);
		}
	}
}
