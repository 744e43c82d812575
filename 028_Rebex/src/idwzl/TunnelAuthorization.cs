/*
 * Decides whether tunnel requests on a server may proceed and, for outgoing tunnels, opens the TCP
 * connection. Each method builds a TunnelRequestedEventArgs for its request type and passes it to
 * FileServer.wisug. A request counts as accepted only when wisug returns true and the args' Accept
 * is also true. Any other outcome is logged as a rejection. An approved outgoing request resolves
 * the host, connects a socket and wraps it in a "direct-tcpip" channel whose close handler logs
 * and raises a closed notification.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Rebex;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;

namespace idwzl
{
	internal class TunnelAuthorization
	{
		/// <summary>
		/// When the server is not a FileServer, no request event is raised and the call falls
		/// straight through to the rejection log and false.
		/// </summary>
		public static bool AuthorizeReverseListener(Rebex.Net.Servers.Core.Server server, Rebex.Net.Servers.ServerUser user, Rebex.Net.Servers.ServerSession session, string address, int port)
		{
			Type type = typeof(Rebex.Net.Servers.Core.TunnelingModule);
			string module = "Tunnel";
			FileServer fileServer = server as FileServer;
			TunnelRequestedEventArgs e;
			bool flag;
			if (fileServer != null)
			{
				e = new TunnelRequestedEventArgs(user, session, address, port, TunnelRequestType.StartListening);
				flag = fileServer.wisug(session, e);
				if (e.Accept && flag)
				{
					return true;
				}
			}
			// The rejection is logged at Info with channel id 0, since no channel exists yet.
			server.kcwut(LogLevel.Info, type, 0, module, "Rejected request to start reverse tunnel listener at '{0}:{1}'.", new object[]
			{
				address,
				port
			});
			return false;
		}

		public static bool AuthorizeIncomingTunnel(Rebex.Net.Servers.Core.Server server, Rebex.Net.Servers.ServerUser user, Rebex.Net.Servers.ServerSession session, Socket socket)
		{
			string ip;
			int num;
			IPEndPoint iPEndPoint = socket.RemoteEndPoint as IPEndPoint;
			if (iPEndPoint != null)
			{
				ip = iPEndPoint.Address.ToString();
				num = iPEndPoint.Port;
			}
			else
			{
				ip = "0.0.0.0";
				num = 0;
			}
			Type type = typeof(Rebex.Net.Servers.Core.TunnelingModule);
			FileServer fileServer = server as FileServer;
			TunnelRequestedEventArgs e;
			bool flag;
			if (fileServer != null)
			{
				e = new TunnelRequestedEventArgs(user, session, ip, num, TunnelRequestType.IncomingTunnel);
				flag = fileServer.wisug(session, e);
				if (e.Accept && flag)
				{
					return true;
				}
			}
			server.kcwut(LogLevel.Info, type, 0, "Tunnel", "Rejected reverse tunneling request from '{0}:{1}'.", new object[]
			{
				ip,
				num
			});
			return false;
		}

		/// <summary>
		/// Both return types are used: a fevry status on failure (AdministrativelyProhibited when
		/// refused, ConnectFailed on resolve or connect errors), or the opened channel cast to
		/// rkysm on success.
		/// </summary>
		public static async uybxl<quidn<fevry, rkysm>> OpenOutgoingTunnelAsync(FileServer server, ServerUser user, ServerSession session, int channelId, string host, int port)
		{
			Type type = typeof(Rebex.Net.Servers.Core.TunnelingModule);
			string module = "Tunnel";
			TunnelRequestedEventArgs request = new TunnelRequestedEventArgs(user, session, host, port, TunnelRequestType.OutgoingTunnel);
			bool allowed = server.wisug(session, request);
			if (!request.Accept || !allowed)
			{
				server.kcwut(LogLevel.Info, type, channelId, module, "Rejected tunneling request to '{0}:{1}'.", new object[]
				{
					host,
					port
				});
				return fevry.AdministrativelyProhibited;
			}
			bhwsd channel = null;
			try
			{
				// A null result here sends the host through the asynchronous resolution below; a
				// resolution exception ends the request as ConnectFailed.
				IPEndPoint endPoint = aiayt.xtxua(host, port);
				if (endPoint == null)
				{
					try
					{
						IPHostEntry hostEntry = await cibgh.gkcfi<IPHostEntry>(aiayt.hvvjn(host), false);
						endPoint = aiayt.zgtar(hostEntry, port);
					}
					catch (Exception ex)
					{
						server.kcwut(LogLevel.Error, type, channelId, module, "Unable to resolve host name '{0}': {1}", new object[]
						{
							host,
							ex
						});
						return fevry.ConnectFailed;
					}
				}
				Exception error = null;
				Socket socket = null;
				try
				{
					EndPoint remoteEndPoint = null;
					socket = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
					await cibgh.qxheh(qiwjq.frrva(socket, endPoint), false);
					ucfwq stream = new ucfwq(socket);
					// The connected endpoint is captured here so the close handler can report it
					// in TunnelClosedEventArgs after the socket is gone.
					remoteEndPoint = socket.RemoteEndPoint;
					channel = new bhwsd("direct-tcpip", stream, remoteEndPoint, channelId, typeof(Rebex.Net.Servers.Core.TunnelingModule), server.LogWriter);
					channel.nvque(new EventHandler<bkkcb<Exception>>(delegate(object sender, bkkcb<Exception> args)
					{
						TunnelClosedEventArgs closed;
						// vepec carries the closing exception when there is one, and the log
						// message then includes it.
						if (args.vepec != null)
						{
							server.kcwut(LogLevel.Info, type, channelId, module, "Stopped tunnel to '{0}:{1}': {2}", new object[]
							{
								host,
								port,
								args.vepec
							});
						}
						else
						{
							server.kcwut(LogLevel.Info, type, channelId, module, "Stopped tunnel to '{0}:{1}'.", new object[]
							{
								host,
								port
							});
						}
						closed = new TunnelClosedEventArgs(session, remoteEndPoint, channelId, TunnelRequestType.OutgoingTunnel);
						server.bjurf(session, closed);
					}));
				}
				catch (Exception ex)
				{
					// socket is still null if the Socket constructor itself threw, hence the
					// null-conditional close.
					socket?.Close();
					server.kcwut(LogLevel.Error, type, channelId, module, "Unable to connect to '{0}:{1}': {2}", new object[]
					{
						host,
						port,
						ex
					});
					error = ex;
				}
				if (error == null)
				{
					return (rkysm)channel;
				}
				// channel is non-null here only if the failure came after the channel was built,
				// so it is shut down via fjvuz and awaited before ConnectFailed is returned.
				if (channel != null)
				{
					await cibgh.qxheh(((rguyl)channel).fjvuz(), false);
				}
				return fevry.ConnectFailed;
			}
			catch (Exception ex)
			{
				// Any other unexpected exception is passed to riibb with the session and reported
				// as ConnectFailed.
				server.riibb(session, type, ex);
				return fevry.ConnectFailed;
			}
		}
	}
}
