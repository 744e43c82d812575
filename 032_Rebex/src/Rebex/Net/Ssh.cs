// Written from its callers (032's SshShellChannel: Session and its logging; SshShell; Interop/Ssh/SshMethods.cs:
// Connect(string, int, SshParameters), Login(string, string, SshPrivateKey), StartCommand(string), StartShell(ShellMode);
// SshTunnelChannel: Log): the SSH client. It stood in no file. It runs over 057's SSH client session, and its shells are
// 030's Shell through SshShell and SshShellChannel. The SshShell product's licence is checked first (032's descriptor,
// oklax.ProductInfoProvider, by 038's check).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using oklax;
using Rebex.TerminalEmulation;

namespace Rebex.Net
{
	/// <summary>
	/// SSH client: runs commands and shells on an SSH server.
	/// </summary>
	public class Ssh : IDisposable
	{
		private SshSession session;
		private int timeout = 60000;
		private readonly List<Socket> tunnelListeners = new List<Socket>();
		private readonly List<SshTunnelChannel> tunnelChannels = new List<SshTunnelChannel>();

		public Ssh()
		{
			przdo.vdyep.onwkl(oklax.ProductInfoProvider.GetProductInfo());
		}

		/// <summary>
		/// Gets the SSH session (null before Connect).
		/// </summary>
		public SshSession Session
		{
			get { return session; }
		}

		/// <summary>
		/// Gets or sets the time-out in milliseconds.
		/// </summary>
		public int Timeout
		{
			get { return timeout; }
			set
			{
				timeout = value;
				if (session != null)
					session.Timeout = value;
			}
		}

		public ILogWriter LogWriter { get; set; }

		public bool IsConnected
		{
			get { return session != null && session.IsConnected; }
		}

		public bool IsAuthenticated
		{
			get { return session != null && session.IsAuthenticated; }
		}

		public void Connect(string serverName)
		{
			Connect(serverName, SshSession.DefaultSshPort, null);
		}

		public void Connect(string serverName, int serverPort)
		{
			Connect(serverName, serverPort, null);
		}

		public void Connect(string serverName, int serverPort, SshParameters parameters)
		{
			if (session != null)
				throw new InvalidOperationException("Already connected.");
			SshSession s = new SshSession();
			s.Timeout = timeout;
			if (parameters != null)
				s.Parameters = parameters;
			s.Connect(serverName, serverPort);
			session = s;
			Log(LogLevel.Info, "Info", "Connected to {0}:{1} ({2}).", serverName, serverPort, s.ServerIdentification);
		}

		public void Login(string userName, string password)
		{
			Login(userName, password, null);
		}

		public void Login(string userName, SshPrivateKey privateKey)
		{
			Login(userName, null, privateKey);
		}

		public void Login(string userName, string password, SshPrivateKey privateKey)
		{
			CheckConnected();
			session.Authenticate(userName, password, privateKey);
		}

		/// <summary>
		/// Runs a command on the server; its output is read through the returned shell (ReadAll), and its exit code
		/// through GetExitCode once it has ended.
		/// </summary>
		public Shell StartCommand(string command)
		{
			if (command == null)
				throw new ArgumentNullException("command");
			SshChannel channel = OpenChannel();
			Log(LogLevel.Info, "Info", "Running '{0}'.", command);
			channel.RequestExec(command);
			return new SshShell(this, channel, ShellChannelOptions.RemoteExecute);
		}

		/// <summary>
		/// Starts the user's shell. In WellKnownShell mode the shell's responses are found by echo markers, so no
		/// prompt needs to be given; in Prompt mode the caller sets Shell.Prompt.
		/// </summary>
		public Shell StartShell(ShellMode mode)
		{
			SshChannel channel = OpenChannel();
			channel.RequestShell();
			SshShell shell = new SshShell(this, channel, ShellChannelOptions.Shell);
			if (mode == ShellMode.WellKnownShell)
				shell.DetectKnownShell();
			return shell;
		}

		/// <summary>
		/// Runs a command and returns all its output.
		/// </summary>
		public string RunCommand(string command)
		{
			Shell shell = StartCommand(command);
			try
			{
				return shell.ReadAll();
			}
			finally
			{
				shell.Close();
			}
		}

		private SshChannel OpenChannel()
		{
			CheckConnected();
			if (!session.IsAuthenticated)
				throw new InvalidOperationException("Not logged in.");
			return session.OpenSession();
		}

		/// <summary>
		/// Forwards each connection made to the local address and port through the server to the remote host and port
		/// (a "direct-tcpip" channel each, carried by SshTunnelChannel). Returns the local port (0 picks a free one).
		/// </summary>
		public int StartOutgoingTunnel(string localAddress, int localPort, string remoteHost, int remotePort)
		{
			Socket listener = Listen(localAddress, localPort);
			listener.BeginAccept(ar => AcceptTunnel(ar, listener, remoteHost, remotePort), null);
			return ((IPEndPoint)listener.LocalEndPoint).Port;
		}

		/// <summary>
		/// Starts a SOCKS5 proxy on the local address and port: each CONNECT that a client asks of it is carried
		/// through the server to the host it names (a "direct-tcpip" channel each, relayed through a Socks5Tunnel).
		/// Returns the local port (0 picks a free one).
		/// </summary>
		public int StartSocksServer(string localAddress, int localPort)
		{
			Socket listener = Listen(localAddress, localPort);
			listener.BeginAccept(ar => AcceptSocks(ar, listener), null);
			return ((IPEndPoint)listener.LocalEndPoint).Port;
		}

		private Socket Listen(string localAddress, int localPort)
		{
			if (!IsReady)
				throw new InvalidOperationException("Not logged in.");
			Socket listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			listener.Bind(new IPEndPoint(IPAddress.Parse(localAddress), localPort));
			listener.Listen(16);
			lock (tunnelListeners)
			{
				tunnelListeners.Add(listener);
			}
			return listener;
		}

		private void AcceptSocks(IAsyncResult ar, Socket listener)
		{
			Socket socket;
			try
			{
				socket = listener.EndAccept(ar);
				listener.BeginAccept(next => AcceptSocks(next, listener), null);
			}
			catch (Exception ex)
			{
				if (!(ex is ObjectDisposedException))
					Log(LogLevel.Error, "SSH", "Error while accepting a SOCKS5 connection: {0}", ex);
				return;
			}
			_ = RunSocksSessionAsync(socket);
		}

		/// <summary>
		/// One SOCKS5 session (RFC 1928): the method is "no authentication", the command CONNECT (to an IPv4 address,
		/// a host name or an IPv6 address); the reply is sent once the server has opened the channel, then the data
		/// is relayed both ways, each end of stream passed on.
		/// </summary>
		private async Task RunSocksSessionAsync(Socket socket)
		{
			Socks5Tunnel tunnel = null;
			try
			{
				byte[] buffer = new byte[256];
				await ReadSocksAsync(socket, buffer, 2);
				if (buffer[0] != 5)
					return;
				int methods = buffer[1];
				await ReadSocksAsync(socket, buffer, methods);
				bool noAuthentication = Array.IndexOf(buffer, (byte)0, 0, methods) >= 0;
				await socket.SendAsync(new byte[] { 5, noAuthentication ? (byte)0 : (byte)0xFF }, SocketFlags.None);
				if (!noAuthentication)
					return;

				await ReadSocksAsync(socket, buffer, 4);
				byte command = buffer[1];
				string host;
				switch (buffer[3])
				{
					case 1:
						await ReadSocksAsync(socket, buffer, 4);
						host = new IPAddress(new ReadOnlySpan<byte>(buffer, 0, 4)).ToString();
						break;
					case 4:
						await ReadSocksAsync(socket, buffer, 16);
						host = new IPAddress(new ReadOnlySpan<byte>(buffer, 0, 16)).ToString();
						break;
					case 3:
						await ReadSocksAsync(socket, buffer, 1);
						int length = buffer[0];
						await ReadSocksAsync(socket, buffer, length);
						host = Encoding.ASCII.GetString(buffer, 0, length);
						break;
					default:
						await SendSocksReplyAsync(socket, 8);
						return;
				}
				await ReadSocksAsync(socket, buffer, 2);
				int port = (buffer[0] << 8) | buffer[1];
				if (command != 1)
				{
					await SendSocksReplyAsync(socket, 7);
					return;
				}

				SshChannel channel;
				try
				{
					channel = await Task.Run(() => session.OpenTcpIp(host, port));
				}
				catch (Exception ex)
				{
					Log(LogLevel.Info, "SSH", "Error while opening a SOCKS5 tunnel to {0}:{1}: {2}", host, port, ex.Message);
					await SendSocksReplyAsync(socket, 5);
					return;
				}
				tunnel = new Socks5Tunnel(this, channel);
				Log(LogLevel.Info, "SSH", "Opened tunnel {0} (SOCKS5) to {1}:{2}.", tunnel.Id, host, port);
				await SendSocksReplyAsync(socket, 0);

				Socks5Tunnel t = tunnel;
				Task up = RelayAsync(data => socket.ReceiveAsync(data, SocketFlags.None), t.SendAsync, t.ShutdownAsync);
				Task down = RelayAsync(t.ReceiveAsync, data => socket.SendAsync(data, SocketFlags.None), () =>
				{
					socket.Shutdown(SocketShutdown.Send);
					return Task.CompletedTask;
				});
				if ((await Task.WhenAny(up, down)).IsFaulted)
					socket.Close();
				await Task.WhenAll(up, down);
			}
			catch (Exception ex)
			{
				if (!(ex is ObjectDisposedException) && !(ex is SocketException))
					Log(LogLevel.Error, "SSH", "Error while proxying SOCKS5 data: {0}", ex);
			}
			finally
			{
				if (tunnel != null)
					tunnel.Dispose();
				socket.Close();
			}
		}

		private static async Task ReadSocksAsync(Socket socket, byte[] buffer, int count)
		{
			for (int offset = 0; offset < count; )
			{
				int n = await socket.ReceiveAsync(new ArraySegment<byte>(buffer, offset, count - offset), SocketFlags.None);
				if (n == 0)
					throw new SocketException((int)SocketError.ConnectionReset);
				offset += n;
			}
		}

		/// <summary>
		/// Sends a SOCKS5 reply with the given code (0 = succeeded) and an empty IPv4 bound address.
		/// </summary>
		private static Task SendSocksReplyAsync(Socket socket, byte reply)
		{
			return socket.SendAsync(new byte[] { 5, reply, 0, 1, 0, 0, 0, 0, 0, 0 }, SocketFlags.None);
		}

		private static async Task RelayAsync(Func<ArraySegment<byte>, Task<int>> receive, Func<ArraySegment<byte>, Task<int>> send, Func<Task> shutdown)
		{
			byte[] buffer = new byte[16384];
			int n;
			while ((n = await receive(new ArraySegment<byte>(buffer))) > 0)
			{
				for (int offset = 0; offset < n; )
					offset += await send(new ArraySegment<byte>(buffer, offset, n - offset));
			}
			await shutdown();
		}

		private void AcceptTunnel(IAsyncResult ar, Socket listener, string remoteHost, int remotePort)
		{
			Socket socket;
			try
			{
				socket = listener.EndAccept(ar);
				listener.BeginAccept(next => AcceptTunnel(next, listener, remoteHost, remotePort), null);
			}
			catch (Exception ex)
			{
				if (!(ex is ObjectDisposedException))
					Log(LogLevel.Error, "SSH", "Error while accepting a tunnel connection: {0}", ex);
				return;
			}
			try
			{
				SshChannel channel = session.OpenTcpIp(remoteHost, remotePort);
				// made outside the lock: its first receive may forward data at once and wait for the server's window,
				// while the session's receiving thread takes the lock to remove a tunnel that has ended
				SshTunnelChannel tunnel = new SshTunnelChannel(this, socket, channel);
				lock (tunnelChannels)
				{
					// a tunnel that ended already has been removed (or was never there)
					if (channel.State == SshChannelState.Open)
						tunnelChannels.Add(tunnel);
				}
			}
			catch (Exception ex)
			{
				Log(LogLevel.Error, "SSH", "Error while opening a tunnel to {0}:{1}: {2}", remoteHost, remotePort, ex);
				socket.Close();
			}
		}

		internal bool IsReady
		{
			get { return session != null && session.IsConnected && session.IsAuthenticated; }
		}

		internal void RemoveTunnelChannel(SshTunnelChannel channel)
		{
			lock (tunnelChannels)
			{
				tunnelChannels.Remove(channel);
			}
		}

		public void Disconnect()
		{
			lock (tunnelListeners)
			{
				foreach (Socket listener in tunnelListeners)
					listener.Close();
				tunnelListeners.Clear();
			}
			SshSession s = session;
			session = null;
			if (s != null)
				s.Disconnect();
		}

		public void Dispose()
		{
			Disconnect();
		}

		private void CheckConnected()
		{
			if (session == null || !session.IsConnected)
				throw new InvalidOperationException("Not connected.");
		}

		internal void Log(LogLevel level, string area, string format, params object[] args)
		{
			ILogWriter log = LogWriter;
			if (log != null && level >= log.Level)
				log.Write(level, GetType(), GetHashCode(), area, args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args));
		}

		internal void Log(LogLevel level, string area, string message, byte[] data, int offset, int count)
		{
			ILogWriter log = LogWriter;
			if (log != null && level >= log.Level)
				log.Write(level, GetType(), GetHashCode(), area, message, data, offset, count);
		}
	}
}
