/*
 * Decides whether SSH tunnel requests are allowed and opens outgoing TCP tunnels. Each request
 * builds a TunnelRequestedEventArgs with its TunnelRequestType and passes it to fykvy on the
 * FileServer. The request goes ahead only when that call returns true and the args' Accept is
 * true; every refusal goes to gklfn with a message naming the address and port. The two Allow
 * methods take any Server but reject outright when it is not a FileServer. OpenOutgoingTunnelAsync
 * resolves the host, connects a socket, wraps it in a channel that reports its own closing, and
 * returns either that channel or an SSH_OPEN_RESULT code.
 */
namespace lagni
{
	using Rebex;
	using Rebex.Net.Protocols.Ssh.Packets;
	using Rebex.Net.Servers;
	using Rebex.Net.Servers.Core;
	using System;
	using System.Net;
	using System.Net.Sockets;
	using System.Threading.Tasks;
	#pragma warning disable 1591, 0419

	internal class TunnelRequestHandler
	{
		public static bool AllowReverseListener(Server server, ServerUser user, ServerSession session, string address, int port)
		{
			Type type = typeof(TunnelingModule);
			string text = "Tunnel";
			FileServer fileServer = server as FileServer;
			if (fileServer != null)
			{
				TunnelRequestedEventArgs args = new TunnelRequestedEventArgs(user, session, address, port, TunnelRequestType.StartListening);
				bool flag = fileServer.fykvy(session, args);
				if (args.Accept && flag)
				{
					return true;
				}
			}
			server.gklfn(LogLevel.Info, type, 0, text, "Rejected request to start reverse tunnel listener at '{0}:{1}'.", new object[]
			{
				address,
				port
			});
			return false;
		}

		public static bool AllowIncomingTunnel(Server server, ServerUser user, ServerSession session, Socket socket)
		{
			string text;
			int num;
			if (socket.RemoteEndPoint is IPEndPoint)
			{
				IPEndPoint iPEndPoint = (IPEndPoint)socket.RemoteEndPoint;
				text = iPEndPoint.Address.ToString();
				num = iPEndPoint.Port;
			}
			else
			{
				text = "0.0.0.0";
				num = 0;
			}
			Type type = typeof(TunnelingModule);
			FileServer fileServer = server as FileServer;
			if (fileServer != null)
			{
				TunnelRequestedEventArgs args = new TunnelRequestedEventArgs(user, session, text, num, TunnelRequestType.IncomingTunnel);
				bool flag = fileServer.fykvy(session, args);
				if (args.Accept && flag)
				{
					return true;
				}
			}
			server.gklfn(LogLevel.Info, type, 0, "Tunnel", "Rejected reverse tunneling request from '{0}:{1}'.", new object[]
			{
				text,
				num
			});
			return false;
		}

		/// <summary>
		/// The result holds either an SSH_OPEN_RESULT failure code or the opened channel as mbpbc.
		/// ConnectionRefused means the request was refused; ConnectFailed covers resolution,
		/// connection and unexpected errors.
		/// </summary>
		public static async Task<vmtoo<SSH_OPEN_RESULT, mbpbc>> OpenOutgoingTunnelAsync(FileServer server, ServerUser user, ServerSession session, int channelId, string host, int port)
		{
			Type moduleType = typeof(TunnelingModule);
			string logSource = "Tunnel";
			TunnelRequestedEventArgs tunnelRequestedEventArgs = new TunnelRequestedEventArgs(user, session, host, port, TunnelRequestType.OutgoingTunnel);
			bool flag = server.fykvy(session, tunnelRequestedEventArgs);
			if (!tunnelRequestedEventArgs.Accept || !flag)
			{
				server.gklfn(LogLevel.Info, moduleType, channelId, logSource, "Rejected tunneling request to '{0}:{1}'.", new object[]
				{
					host,
					port
				});
				return SSH_OPEN_RESULT.ConnectionRefused;
			}
			// Declared outside the inner try so the error path can dispose a channel created
			// before a later step threw.
			aeilu tunnelChannel = null;
			try
			{
				IPEndPoint ipEndPoint = wabda.umlwx(host, port);
				// A null from umlwx sends the host through tuvgh, aratg and bgcia. Any exception
				// there logs at Error and returns ConnectFailed before a socket exists.
				if (ipEndPoint == null)
				{
					try
					{
						IPHostEntry hostEntry = await ltlue.aratg<IPHostEntry>(wabda.tuvgh(host), false);
						ipEndPoint = wabda.bgcia(hostEntry, port);
					}
					catch (Exception ex)
					{
						server.gklfn(LogLevel.Error, moduleType, channelId, logSource, "Unable to resolve host name '{0}': {1}", new object[]
						{
							host,
							ex
						});
						return SSH_OPEN_RESULT.ConnectFailed;
					}
				}
				Exception error = null;
				Socket socket = null;
				try
				{
					socket = new Socket(ipEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
					await ltlue.qmzbh(ztpwc.iqkxe(socket, ipEndPoint), false);
					zoxlp socketChannel = new zoxlp(socket);
					// Read once here and captured by the close handler, which puts it in
					// TunnelClosedEventArgs after the tunnel stops.
					EndPoint remoteEndPoint = socket.RemoteEndPoint;
					tunnelChannel = new aeilu("direct-tcpip", socketChannel, remoteEndPoint, channelId, typeof(TunnelingModule), server.LogWriter);
					// Registered through qglrg. When zwfui carries an exception the stop message
					// includes it, and in both cases womoj is then called with the closed-tunnel
					// args.
					tunnelChannel.qglrg(new EventHandler<tysva<Exception>>((sender, e) =>
					{
						if (e.zwfui != null)
						{
							server.gklfn(LogLevel.Info, moduleType, channelId, logSource, "Stopped tunnel to '{0}:{1}': {2}", new object[]
							{
								host,
								port,
								e.zwfui
							});
						}
						else
						{
							server.gklfn(LogLevel.Info, moduleType, channelId, logSource, "Stopped tunnel to '{0}:{1}'.", new object[]
							{
								host,
								port
							});
						}
						TunnelClosedEventArgs tunnelClosedEventArgs = new TunnelClosedEventArgs(session, remoteEndPoint, channelId, TunnelRequestType.OutgoingTunnel);
						server.womoj(session, tunnelClosedEventArgs);
					}));
				}
				catch (Exception ex2)
				{
					// Closes the socket on any failure in the block, including one thrown after
					// the channel was built.
					socket?.Close();
					server.gklfn(LogLevel.Error, moduleType, channelId, logSource, "Unable to connect to '{0}:{1}': {2}", new object[]
					{
						host,
						port,
						ex2
					});
					error = ex2;
				}
				if (error != null)
				{
					if (tunnelChannel != null)
					{
						await ltlue.qmzbh(((hasky)tunnelChannel).DisposeAsync(), false);
					}
					return SSH_OPEN_RESULT.ConnectFailed;
				}
				return (mbpbc)tunnelChannel;
			}
			catch (Exception ex3)
			{
				// Exceptions outside the inner handlers go to cjqti and still yield ConnectFailed.
				server.cjqti(session, moduleType, ex3);
				return SSH_OPEN_RESULT.ConnectFailed;
			}
		}
	}
}
