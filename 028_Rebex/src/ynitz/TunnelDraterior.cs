/*
 * Asks the server's tunnel event handler, when the server implements pjoxo, whether a tunneled
 * connection may proceed, then for outgoing tunnels opens the TCP socket. Each check builds a
 * TunnelConnectingEventArgs whose Accept starts true, passes it to wosaa, and logs an Info line on
 * refusal. Connect returns before the socket is connected; its outcome reaches the caller only
 * through the callback, which gets a channel or null.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Rebex;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using Rebex.Networking;

namespace ynitz;

internal class TunnelDraterior
{
	/// <summary>
	/// Returns true only if the server implements pjoxo, wosaa returns true and Accept is still
	/// true; a server without that handler always gets false.
	/// </summary>
	public static bool CanConnect(svvur server, zswrg user, dqhyj session, string hostName, int port)
	{
		Type moduleType = typeof(TunnelingModule);
		string logSource = bt.cj(5061);
		if (server is pjoxo handler)
		{
			TunnelConnectingEventArgs args = new TunnelConnectingEventArgs(user, session, hostName, port, ylpnv.wxwkw);
			bool handled = handler.wosaa(session, args);
			if (args.Accept && handled)
			{
				return true;
			}
		}
		server.bzefo(ugsbd.Info, moduleType, 0, logSource, bt.cj(698), hostName, port);
		return false;
	}

	public static bool CanAccept(svvur server, zswrg user, dqhyj session, Socket socket)
	{
		string hostName;
		int port;
		if (socket.RemoteEndPoint is IPEndPoint remoteEndPoint)
		{
			hostName = remoteEndPoint.Address.ToString();
			port = remoteEndPoint.Port;
		}
		else
		{
			// Endpoints that are not IP, such as a Unix socket, are reported with a fixed name and
			// port 0.
			hostName = bt.cj(8715);
			port = 0;
		}
		Type moduleType = typeof(TunnelingModule);
		string logSource = bt.cj(5061);
		if (server is pjoxo handler)
		{
			TunnelConnectingEventArgs args = new TunnelConnectingEventArgs(user, session, hostName, port, ylpnv.nzqlw);
			bool handled = handler.wosaa(session, args);
			if (args.Accept && handled)
			{
				return true;
			}
		}
		server.bzefo(ugsbd.Info, moduleType, 0, logSource, bt.cj(762), hostName, port);
		return false;
	}

	/// <summary>
	/// Unlike CanConnect, a server without pjoxo skips the check and connects anyway.
	/// </summary>
	public static bool Connect(svvur server, zswrg user, dqhyj session, int channelId, string hostName, int port, Action<yegbp> callback)
	{
		Type moduleType = typeof(TunnelingModule);
		string logSource = bt.cj(5061);
		if (server is pjoxo handler)
		{
			TunnelConnectingEventArgs args = new TunnelConnectingEventArgs(user, session, hostName, port, ylpnv.ybtox);
			bool handled = handler.wosaa(session, args);
			if (!args.Accept || !handled)
			{
				server.bzefo(ugsbd.Info, moduleType, channelId, logSource, bt.cj(559), hostName, port);
				return false;
			}
		}
		try
		{
			IPEndPoint endPoint = cihgq.bxlgp(hostName, port);
			// Wraps the caller's callback so an exception it throws on the async I/O thread is
			// logged rather than escaping.
			Action<yegbp> complete = channel =>
			{
				try
				{
					callback(channel);
				}
				catch (Exception ex)
				{
					server.bzefo(ugsbd.Error, moduleType, channelId, logSource, bt.cj(534), ex);
				}
			};
			// True means BeginConnect was started; false means socket setup threw synchronously.
			Func<bool> connect = () =>
			{
				try
				{
					Socket socket = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
					socket.BeginConnect(endPoint, result =>
					{
						jppgy channel;
						try
						{
							socket.EndConnect(result);
							channel = new jppgy(bt.cj(8902), socket, channelId, server.gyjrk);
							channel.zutuc += (sender, e) =>
							{
								if (e.qxtzv != null)
								{
									server.bzefo(ugsbd.Info, moduleType, channelId, logSource, bt.cj(578), hostName, port, e.qxtzv);
								}
								else
								{
									server.bzefo(ugsbd.Info, moduleType, channelId, logSource, bt.cj(933), hostName, port);
								}
							};
						}
						catch (Exception ex)
						{
							server.bzefo(ugsbd.Error, moduleType, channelId, logSource, bt.cj(896), hostName, port, ex);
							// On failure the socket is closed and the callback gets null, so the
							// caller always hears back once the connect has started.
							socket.Close();
							complete(null);
							return;
						}
						complete(channel);
						server.bzefo(ugsbd.Info, moduleType, channelId, logSource, bt.cj(973), hostName, port);
					}, null);
					return true;
				}
				catch (Exception ex)
				{
					server.bzefo(ugsbd.Error, moduleType, channelId, logSource, bt.cj(896), hostName, port, ex);
					return false;
				}
			};
			// A null endpoint means hostName needs DNS resolution first.
			if (endPoint != null)
			{
				return connect();
			}
			cihgq.uhfbt(hostName, result =>
			{
				try
				{
					IPHostEntry hostEntry = cihgq.viiog(result);
					// Assigns the captured endPoint before connect() reads it.
					endPoint = cihgq.bbrbl(hostEntry, port);
				}
				catch (Exception ex)
				{
					server.bzefo(ugsbd.Error, moduleType, channelId, logSource, bt.cj(996), hostName, ex);
					complete(null);
					return;
				}
				if (!connect())
				{
					complete(null);
				}
			});
			// Returns true while resolution is still pending; failures arrive later as a null
			// channel.
			return true;
		}
		catch (Exception ex)
		{
			server.yiqxf(session, moduleType, ex);
			return false;
		}
	}
}
