// Written from its callers (the SSH module host QZA and its authentication callback ONA, and the
// module classes in ServerModule.cs): no file declares the server base, the module host base, the
// server session, the subsystem context CZA or the tunnel OZA in the shape they call. jtxij.cs
// holds an asynchronous version of the module host (HandleConnection, GetSessions, StopAsync).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Rebex.Commands;
using Rebex.IO;
using Rebex.Net.Protocols;
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Certificates;

namespace Rebex.Net.Servers.Core
{
	/// <summary>
	/// Methods a server can check for a user; the values are those of zalbenor.AuthenticationMethods.
	/// </summary>
	[Flags]
	public enum AuthenticationMethods
	{
		None = 0,
		Password = 1,
		PublicKey = 2,
		KeyboardInteractive = 4,
		Any = Password | PublicKey | KeyboardInteractive,
	}

	/// <summary>
	/// Base of the servers: host keys, settings, log, users, the events raised for each connection,
	/// and the end points whose accepted sockets go to the module hosts (Bind, Start and Stop as
	/// FileServer.cs names them).
	/// </summary>
	public class Server
	{
		private sealed class Binding
		{
			public IPEndPoint EndPoint;

			public ServerModuleHost Host;

			public Socket Socket;
		}

		private readonly List<Binding> bindings = new List<Binding>();

		private bool running;

		private static int lastId;

		private readonly int id;

		private readonly IEA keys;

		private readonly List<CertificateChain> certificates = new List<CertificateChain>();

		private readonly ServerSettings settings;

		private readonly Dictionary<string, ServerUser> users;

		private ILogWriter logWriter;

		public Server()
		{
			id = Interlocked.Increment(ref lastId);
			keys = new IEA();
			settings = new ServerSettings();
			users = new Dictionary<string, ServerUser>(StringComparer.Ordinal);
		}

		internal int OD => id;

		/// <summary>
		/// Binds the module to the end point; modules bound to one end point share its host.
		/// </summary>
		public void Bind(IPEndPoint endPoint, ServerModule module)
		{
			if (endPoint == null)
			{
				throw new ArgumentNullException("endPoint");
			}
			if (module == null)
			{
				throw new ArgumentNullException("module");
			}
			lock (bindings)
			{
				Binding binding = bindings.Find(b => b.EndPoint.Equals(endPoint));
				if (binding == null)
				{
					binding = new Binding { EndPoint = endPoint, Host = module.CreateHost(this) };
					binding.Host.Add(module);
					bindings.Add(binding);
					if (running)
					{
						Listen(binding);
					}
					return;
				}
				binding.Host.Add(module);
			}
		}

		/// <summary>
		/// Starts listening on every bound end point.
		/// </summary>
		public void Start()
		{
			lock (bindings)
			{
				if (running)
				{
					return;
				}
				if (bindings.Count == 0)
				{
					throw new InvalidOperationException("No module is bound.");
				}
				running = true;
				foreach (Binding binding in bindings)
				{
					Listen(binding);
				}
			}
		}

		/// <summary>
		/// Stops listening and closes every session.
		/// </summary>
		public void Stop()
		{
			lock (bindings)
			{
				running = false;
				foreach (Binding binding in bindings)
				{
					if (binding.Socket != null)
					{
						binding.Socket.Close();
						binding.Socket = null;
					}
					binding.Host.ShutdownServers();
				}
			}
		}

		private void Listen(Binding binding)
		{
			Socket listener = new Socket(binding.EndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
			listener.Bind(binding.EndPoint);
			listener.Listen(100);
			binding.Socket = listener;
			Thread thread = new Thread(delegate()
			{
				while (true)
				{
					Socket socket;
					try
					{
						socket = listener.Accept();
					}
					catch (SocketException)
					{
						return;
					}
					catch (ObjectDisposedException)
					{
						return;
					}
					ThreadPool.QueueUserWorkItem(delegate { binding.Host.OnAccepted(socket); });
				}
			});
			thread.IsBackground = true;
			thread.Start();
		}

		public ICollection<SshPrivateKey> Keys => keys;

		/// <summary>
		/// The X.509 certificate chains that the secured FTP modules present (as the FTP hosts of lagni.cs and exaob.cs read them).
		/// </summary>
		public ICollection<CertificateChain> Certificates => certificates;

		public ServerSettings Settings => settings;

		public ILogWriter LogWriter
		{
			get => logWriter;
			set => logWriter = value;
		}

		/// <summary>
		/// Users known to the server, by name; the default authentication checks their passwords.
		/// </summary>
		internal IDictionary<string, ServerUser> Users => users;

		public event EventHandler<ConnectingEventArgs> Connecting;

		public event EventHandler<DisconnectedEventArgs> Disconnected;

		internal void TD(ConnectingEventArgs e)
		{
			EventHandler<ConnectingEventArgs> handler = Connecting;
			if (handler == null)
			{
				return;
			}
			try
			{
				handler(this, e);
			}
			catch (Exception ex)
			{
				// A throwing handler refuses the connection.
				QD(LogLevel.Error, "Error inside custom event handler: {0}.", ex);
				e.Accept = false;
			}
		}

		internal void WD(DisconnectedEventArgs e)
		{
			EventHandler<DisconnectedEventArgs> handler = Disconnected;
			if (handler == null)
			{
				return;
			}
			try
			{
				handler(this, e);
			}
			catch (Exception ex)
			{
				QD(LogLevel.Error, "Error inside custom event handler: {0}.", ex);
			}
		}

		internal void JD(int sessionId, Type type, Exception error)
		{
			QD(LogLevel.Error, type, sessionId, "Session error: {0}", error);
		}

		internal void QD(LogLevel level, string format, params object[] args)
		{
			QD(level, GetType(), 0, format, args);
		}

		internal void QD(LogLevel level, Type type, int sessionId, string format, params object[] args)
		{
			ILogWriter writer = logWriter;
			if (writer == null || level < writer.Level)
			{
				return;
			}
			string message = (args == null || args.Length == 0) ? format : string.Format(format, args);
			writer.Write(level, type, sessionId, "Server", message);
		}

		/// <summary>
		/// Methods offered to the user before authentication: only passwords can be checked here,
		/// as a ServerUser holds no keys.
		/// </summary>
		internal virtual AuthenticationMethods HD(PEA session, string userName, EndPoint remoteEndPoint)
		{
			return AuthenticationMethods.Password;
		}

		/// <summary>
		/// Returns the user when the password matches, or null.
		/// </summary>
		internal virtual ServerUser CD(PEA session, string userName, EndPoint remoteEndPoint, string password, SshPublicKey publicKey)
		{
			ServerUser user;
			lock (users)
			{
				users.TryGetValue(userName, out user);
			}
			if (user == null || !user.CheckPassword(password))
			{
				return null;
			}
			return user;
		}
	}

	/// <summary>
	/// Hosts the modules bound to one end point and runs the sessions of the sockets it accepts.
	/// </summary>
	public abstract class ServerModuleHost
	{
		private readonly Server server;

		private readonly List<ServerModule> modules;

		protected ServerModuleHost(Server server)
		{
			if (server == null)
			{
				throw new ArgumentNullException("server");
			}
			this.server = server;
			modules = new List<ServerModule>();
		}

		internal Server Server => server;

		protected internal virtual void Add(ServerModule module)
		{
			lock (modules)
			{
				modules.Add(module);
			}
		}

		protected internal virtual bool Remove(ServerModule module)
		{
			lock (modules)
			{
				return modules.Remove(module);
			}
		}

		protected internal abstract void OnAccepted(Socket socket);

		/// <summary>
		/// Starts the named subsystem (null for a shell) for an authenticated user.
		/// </summary>
		internal virtual BZA GetSubsystem(ServerUser user, PEA session, string subsystemName)
		{
			return null;
		}

		/// <summary>
		/// Opens a tunnel to host:port; the callback gets the tunnel's channel handler.
		/// </summary>
		internal virtual bool GetTunneling(ServerUser user, PEA session, string host, int port, Action<BZA> callback)
		{
			return false;
		}

		/// <summary>
		/// Closes every session.
		/// </summary>
		internal abstract void ShutdownServers();

		internal abstract IEnumerable<ServerSession> GetSessions();

		internal abstract ServerSession GetSession(int sessionId);
	}

	/// <summary>
	/// A running session of a module host.
	/// </summary>
	public class ServerSession
	{
		private readonly PEA session;

		internal ServerSession(PEA session)
		{
			this.session = session;
		}

		public int Id => session.GF;

		public void Close()
		{
			session.WF();
		}
	}

	public class DisconnectedEventArgs : EventArgs
	{
		private readonly EndPoint remoteEndPoint;

		internal DisconnectedEventArgs(EndPoint remoteEndPoint)
		{
			this.remoteEndPoint = remoteEndPoint;
		}

		public EndPoint RemoteEndPoint => remoteEndPoint;
	}

	/// <summary>
	/// Context of one subsystem started for an authenticated user: the host side (HZA) that the
	/// SFTP, shell and SCP sessions call for the user's file system, start directory, encoding, log
	/// and error reports. jtxij.ModuleContext is its asynchronous version.
	/// </summary>
	internal class CZA : HZA
	{
		private static int lastId;

		private readonly Server server;

		private readonly SshSubsystemModule module;

		private readonly ServerModuleHost host;

		private readonly PEA session;

		private readonly ServerUser user;

		private readonly int id;

		public CZA(Server server, SshSubsystemModule module, ServerModuleHost host, PEA session, ServerUser user)
		{
			this.server = server;
			this.module = module;
			this.host = host;
			this.session = session;
			this.user = user;
			id = KD();
		}

		/// <summary>
		/// Next subsystem id, shared with the tunnels.
		/// </summary>
		internal static int KD()
		{
			return Interlocked.Increment(ref lastId);
		}

		internal int GD => id;

		/// <summary>
		/// No per-server values are set, so each setting takes the caller's default.
		/// </summary>
		string HZA.O(UFM setting, string defaultValue)
		{
			return defaultValue;
		}

		/// <summary>
		/// The user's file system: the user's mapped folders (the virtual root at "/"), authorized and
		/// reported through the events of a FileServer. A user without folders gets null (the shell
		/// then shows an empty one, and the SFTP module refuses to start).
		/// </summary>
		SPA HZA.C()
		{
			return UserFileSystem(server, user, module.Name, this);
		}

		/// <summary>
		/// The user's file system for the module's session context (the FTP session builds it here too).
		/// </summary>
		internal static SPA UserFileSystem(Server server, ServerUser user, string moduleName, HZA context)
		{
			if (user.Mappings.Count == 0)
			{
				return null;
			}
			SPA fileSystem = new Providers.LocalFolderFileSystem(user.Mappings);
			FileServer fileServer = server as FileServer;
			if (fileServer == null)
			{
				return fileSystem;
			}
			return new DAM(fileServer, fileSystem, moduleName, user, context);
		}

		/// <summary>
		/// Start directory.
		/// </summary>
		string HZA.T()
		{
			return "/";
		}

		object HZA.J => user;

		string HZA.Q => user.Name;

		/// <summary>
		/// No custom commands are registered.
		/// </summary>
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
			server.JD(session.GF, module.GetType(), error);
		}

		void HZA.FD(LogLevel level, string format, params object[] args)
		{
			server.QD(level, module.GetType(), session.GF, format, args);
		}
	}

	/// <summary>
	/// A tunnel (direct-tcpip): relays the channel's data to a TCP connection and back.
	/// </summary>
	internal class OZA : BZA
	{
		private readonly Server server;

		private readonly int id;

		private readonly Socket socket;

		private UEA channel;

		private int closed;

		private OZA(Server server, int id, Socket socket)
		{
			this.server = server;
			this.id = id;
			this.socket = socket;
		}

		/// <summary>
		/// Connects to host:port in the background; the callback gets the tunnel, or null when the
		/// connection fails.
		/// </summary>
		internal static bool I(Server server, ServerUser user, PEA session, int id, string host, int port, Action<BZA> callback)
		{
			ThreadPool.QueueUserWorkItem(delegate
			{
				Socket socket = null;
				try
				{
					socket = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
					socket.DualMode = true;
					socket.Connect(host, port);
				}
				catch (Exception ex)
				{
					server.QD(LogLevel.Info, typeof(OZA), id, "Tunnel to '{0}:{1}' failed: {2}", host, port, ex.Message);
					if (socket != null)
					{
						socket.Close();
					}
					callback(null);
					return;
				}
				server.QD(LogLevel.Debug, typeof(OZA), id, "Tunnel to '{0}:{1}' opened for {2}.", host, port, user);
				callback(new OZA(server, id, socket));
			});
			return true;
		}

		string BZA.TF => "tunnel";

		int BZA.WF => 65536;

		void BZA.JF(string term, int width, int height)
		{
		}

		void BZA.QF(UEA channel, string command)
		{
			this.channel = channel;
		}

		/// <summary>
		/// Starts relaying from the TCP connection to the channel.
		/// </summary>
		void BZA.NF()
		{
			Thread thread = new Thread(Relay);
			thread.IsBackground = true;
			thread.Start();
		}

		void BZA.PF(byte[] data, int offset, int count)
		{
			try
			{
				while (count > 0)
				{
					int sent = socket.Send(data, offset, count, SocketFlags.None);
					offset += sent;
					count -= sent;
				}
				channel.BD();
			}
			catch (Exception ex)
			{
				server.QD(LogLevel.Debug, typeof(OZA), id, "Tunnel send failed: {0}", ex.Message);
				Close();
			}
		}

		void BZA.ZF()
		{
			try
			{
				socket.Shutdown(SocketShutdown.Send);
			}
			catch (SocketException)
			{
				Close();
			}
			catch (ObjectDisposedException)
			{
				// The tunnel has closed already.
			}
		}

		void BZA.EF()
		{
			// an end of file first: closing with the relay blocked in Receive resets, losing what waits to be sent
			((BZA)this).ZF();
			Close();
		}

		private void Relay()
		{
			byte[] buffer = new byte[32768];
			try
			{
				while (true)
				{
					int read = socket.Receive(buffer);
					if (read <= 0)
					{
						break;
					}
					int offset = 0;
					while (offset < read)
					{
						if (channel.VD)
						{
							return;
						}
						int sent = channel.XD(buffer, offset, read - offset);
						offset += sent;
						if (sent == 0)
						{
							Thread.Sleep(1);
						}
					}
				}
			}
			catch (Exception ex)
			{
				server.QD(LogLevel.Debug, typeof(OZA), id, "Tunnel receive failed: {0}", ex.Message);
			}
			Close();
		}

		private void Close()
		{
			if (Interlocked.Exchange(ref closed, 1) != 0)
			{
				return;
			}
			socket.Close();
			if (channel != null)
			{
				try
				{
					if (!channel.VD)
					{
						channel.GD();
					}
					channel.LD(null);
				}
				catch (Exception ex)
				{
					// The client's session has ended already (the relay thread must not end the process).
					server.QD(LogLevel.Debug, typeof(OZA), id, "Tunnel close failed: {0}", ex.Message);
				}
			}
		}
	}
}
