// Written from its callers (032's SshShellChannel: Session and its logging; SshShell; Interop/Ssh/SshMethods.cs:
// Connect(string, int, SshParameters), Login(string, string, SshPrivateKey), StartCommand(string), StartShell(ShellMode);
// SshTunnelChannel: Log): the SSH client. It stood in no file. It runs over 057's SSH client session, and its shells are
// 030's Shell through SshShell and SshShellChannel.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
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
			if (!IsReady)
				throw new InvalidOperationException("Not logged in.");
			Socket listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			listener.Bind(new IPEndPoint(IPAddress.Parse(localAddress), localPort));
			listener.Listen(16);
			lock (tunnelListeners)
			{
				tunnelListeners.Add(listener);
			}
			listener.BeginAccept(ar => AcceptTunnel(ar, listener, remoteHost, remotePort), null);
			return ((IPEndPoint)listener.LocalEndPoint).Port;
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
				lock (tunnelChannels)
				{
					tunnelChannels.Add(new SshTunnelChannel(this, socket, channel));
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
