/*
 * Decides whether SSH tunnel requests are allowed, and opens the outgoing TCP connections for
 * accepted ones. Each of the three entry points builds a TunnelRequestedEventArgs and passes it to
 * FileServer.frxfv. A request is approved only when both the returned flag and the args' Accept
 * are true. Rejections and failures are reported through server.weuhx under the "Tunnel" category.
 * OpenOutgoingTunnel connects asynchronously and later hands the resulting xtdvm channel, or null
 * on failure, to the caller's callback.
 */
namespace aymjo
{
	using System;
	using System.Net;
	using System.Net.Sockets;
	using Rebex;
	using Rebex.Net.Servers;
	using Rebex.Net.Servers.Core;
	
	internal class TunnelRequestHandler
	{
        /// <summary>
        /// Only a FileServer can approve a listener. For any other server type the code falls
        /// straight through to the rejection path and returns false.
        /// </summary>
        public static bool CanStartListening(Server server, ServerUser user, ServerSession session, string address, int port)
        {
            var moduleType = typeof(TunnelingModule);
            var category = "Tunnel";
            var fileServer = server as FileServer;
            if (fileServer != null)
            {
                var requestArgs = new TunnelRequestedEventArgs(user, session, address, port, TunnelRequestType.StartListening);
                var allowed = fileServer.frxfv(session, requestArgs);
                // The non-short-circuit & is harmless here because frxfv has already run. Both
                // values must be true.
                if (requestArgs.Accept & allowed)
                {
                    return true;
                }
            }
            server.weuhx(LogLevel.Info, moduleType, 0, category, "Rejected request to start reverse tunnel " + "listener at '{0}:{1}'.", new object[] { address, port });
            return false;
        }
        
        public static bool CanAcceptIncomingTunnel(Server server, ServerUser user, ServerSession session, Socket socket)
        {
            var ipEndpoint = socket.RemoteEndPoint as IPEndPoint;
            string address;
            int port;
            if (ipEndpoint != null)
            {
                address = ipEndpoint.Address.ToString();
                port = ipEndpoint.Port;
            }
            else
            {
                address = "0.0.0.0";
                port = 0;
            }
            var moduleType = typeof(TunnelingModule);
            var category = "Tunnel";
            var fileServer = server as FileServer;
            if (fileServer != null)
            {
                var requestArgs = new TunnelRequestedEventArgs(user, session, address, port, TunnelRequestType.IncomingTunnel);
                var allowed = fileServer.frxfv(session, requestArgs);
                if (requestArgs.Accept & allowed)
                {
                    return true;
                }
            }
            server.weuhx(LogLevel.Info, moduleType, 0, category, "Rejected reverse tunneling request from '{0}:{1}'.", new object[] { address, port });
            return false;
        }
        
        /// <summary>
        /// False means the request was rejected or failed at once, and channelCallback is not
        /// called. True means a connection or name lookup is in progress, and channelCallback later
        /// receives a channel or null.
        /// </summary>
        public static bool OpenOutgoingTunnel(Server server, ServerUser user, ServerSession session, int channelId, string host, int port, Action<acacl> channelCallback)
        {
            var moduleType = typeof(TunnelingModule);
            var category = "Tunnel";
            var fileServer = server as FileServer;
            if (fileServer != null)
            {
                var requestArgs = new TunnelRequestedEventArgs(user, session, host, port, TunnelRequestType.OutgoingTunnel);
                var allowed = fileServer.frxfv(session, requestArgs);
                // Servers that are not a FileServer skip this check and go straight to connecting.
                if (!(requestArgs.Accept && allowed))
                {
                    server.weuhx(LogLevel.Info, moduleType, channelId, category, "Rejected tunneling request to '{0}:{1}'.", new object[] { host, port });
                    return false;
                }
            }
            try
            {
                // A null result here selects the asynchronous path through pirap.ywfjw further
                // down.
                IPEndPoint endPoint = pirap.nxntt(host, port);

                // Wraps the caller's callback so that its exceptions go to weuhx with the channel
                // id instead of escaping the asynchronous completion.
                Action<acacl> completed = channel =>
                {
                    try
                    {
                        channelCallback(channel);
                    }
                    catch (Exception ex)
                    {
                        server.weuhx(LogLevel.Error, moduleType, channelId, category, "Error while processing channel request: {0}", new object[] { ex });
                    }
                };

                // The lambda reads the captured endPoint variable, so it sees the value assigned
                // after name resolution. It returns false only when creating the socket or
                // starting BeginConnect throws. Connection errors arrive later, in the callback.
                Func<bool> connect = () =>
                {
                    try
                    {
                        var tunnelSocket = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                        tunnelSocket.BeginConnect(endPoint, result =>
                        {
                            xtdvm channel;
                            try
                            {
                                tunnelSocket.EndConnect(result);
                                channel = new xtdvm("direct-tcpip", tunnelSocket, channelId, server.LogWriter);
                                // The stop handler adds e.rdnio to the message when it is set.
                                channel.nhhbd += (sender, e) =>
                                {
                                    if (e.rdnio != null)
                                    {
                                        server.weuhx(LogLevel.Info, moduleType, channelId, category, "Stopped tunnel to '{0}:{1}': {2}", new object[] { host, port, e.rdnio });
                                    }
                                    else
                                    {
                                        server.weuhx(LogLevel.Info, moduleType, channelId, category, "Stopped tunnel to '{0}:{1}'.", new object[] { host, port });
                                    }
                                };
                            }
                            catch (Exception ex)
                            {
                                server.weuhx(LogLevel.Error, moduleType, channelId, category, "Unable to connect to '{0}:{1}': {2}", new object[]
                                {
                                    host, port, ex
                                });
                                // The socket is closed when either EndConnect or the channel
                                // constructor fails, and the caller then gets null.
                                tunnelSocket.Close();
                                completed(null);
                                return;
                            }
                            // The caller gets the channel before the start message is sent. Errors
                            // from the callback are caught inside completed, so that message still
                            // goes out.
                            completed(channel);
                            server.weuhx(LogLevel.Info, moduleType, channelId, category, "Started tunnel to '{0}:{1}'.", new object[]
                            {
                                host,
                                port
                            });
                        }, null);
                    }
                    catch (Exception ex)
                    {
                        server.weuhx(LogLevel.Error, moduleType, channelId, category, "Unable to connect to '{0}:{1}': {2}", new object[] { host, port, ex });
                        return false;
                    }
                    return true;
                };

                // When no endpoint is available yet, the method returns true at once, and the
                // outcome arrives only through channelCallback.
                if (endPoint == null)
                {
                    pirap.ywfjw(host, result =>
                    {
                        try
                        {
                            var ipHostEntry = pirap.obdcn(result);
                            // Assigns the captured endPoint that connect reads next.
                            endPoint = pirap.etuee(ipHostEntry, port);
                        }
                        catch (Exception ex)
                        {
                            server.weuhx(LogLevel.Error, moduleType, channelId, category, "Unable to resolve host name '{0}': {1}", new object[] { host, ex });
                            completed(null);
                            return;
                        }
                        // No caller sees connect's return value on this path, so a synchronous
                        // failure is turned into completed(null).
                        if (!connect())
                        {
                            completed(null);
                        }
                    });
                }
                else
                {
                    return connect();
                }
                return true;
            }
            catch (Exception ex)
            {
                // Failures while setting up the endpoint or the lookup are passed to server.mdxlo
                // with the session, and the callback is never called.
                server.mdxlo(session, moduleType, ex);
                return false;
            }
        }
	}
}
