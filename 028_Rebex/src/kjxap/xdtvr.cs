/*
 * Decides tunneling requests for a server and, for outgoing tunnels, opens the TCP connection.
 * Each method raises the FileServer's tunnel event through houik with a TunnelRequestedEventArgs
 * of the matching type. A request passes only if both the handler's Accept and houik's result are
 * true, and rejections are logged under the "Tunnel" module name. When the server is not a
 * FileServer, njwsc and qviry reject, while nxyfu skips the check and connects. nxyfu is
 * asynchronous: it resolves the host if needed, connects, wraps the socket in a kwuev and hands it
 * to the caller's callback. The callback gets null when an asynchronous step fails.
 */
using Rebex;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;
using System;
using System.Net;
using System.Net.Sockets;

namespace kjxap
{
    internal class xdtvr
    {
        public static bool njwsc(Server server, ServerUser user, ServerSession session, string address, int port)
        {
            Type moduleType = typeof(TunnelingModule);
            string moduleName = "Tunnel";
            FileServer fileServer = server as FileServer;
            if (fileServer != null)
            {
                TunnelRequestedEventArgs args = new TunnelRequestedEventArgs(user, session, address, port, TunnelRequestType.StartListening);
                bool allowed = fileServer.houik(session, args);
                // Both the handler's Accept flag and houik's return value must be true.
                if (args.Accept & allowed)
                {
                    return true;
                }
            }
            // Reached on refusal and when the server is not a FileServer, so every rejection is
            // logged, with id 0.
            server.sqptw((LogLevel)20, moduleType, 0, moduleName, "Rejected request to start reverse tunnel listener at '{0}:{1}'.", new object[]
            {
                address,
                port
            });
            return false;
        }

        public static bool qviry(Server server, ServerUser user, ServerSession session, Socket socket)
        {
            string address;
            int port;
            IPEndPoint remoteEndPoint = socket.RemoteEndPoint as IPEndPoint;
            if (remoteEndPoint != null)
            {
                address = remoteEndPoint.Address.ToString();
                port = remoteEndPoint.Port;
            }
            else
            {
                address = "0.0.0.0";
                port = 0;
            }
            Type moduleType = typeof(TunnelingModule);
            string moduleName = "Tunnel";
            FileServer fileServer = server as FileServer;
            if (fileServer != null)
            {
                TunnelRequestedEventArgs args = new TunnelRequestedEventArgs(user, session, address, port, TunnelRequestType.IncomingTunnel);
                bool allowed = fileServer.houik(session, args);
                if (args.Accept & allowed)
                {
                    return true;
                }
            }
            server.sqptw((LogLevel)20, moduleType, 0, moduleName, "Rejected reverse tunneling request from '{0}:{1}'.", new object[]
            {
                address,
                port
            });
            return false;
        }

        /// <summary>
        /// Returns false when the request is refused, when the connection cannot be started
        /// synchronously, or when setup throws. True means the callback will be invoked later, with
        /// a channel or null.
        /// </summary>
        public static bool nxyfu(Server server, ServerUser user, ServerSession session, int id, string host, int port, Action<zxzkn> callback)
        {
            Type moduleType = typeof(TunnelingModule);
            string moduleName = "Tunnel";

            FileServer fileServer = server as FileServer;
            if (fileServer != null)
            {
                TunnelRequestedEventArgs args = new TunnelRequestedEventArgs(user, session, host, port, TunnelRequestType.OutgoingTunnel);
                bool allowed = fileServer.houik(session, args);
                if (!args.Accept || !allowed)
                {
                    server.sqptw((LogLevel)20, moduleType, id, moduleName, "Rejected tunneling request to '{0}:{1}'.", new object[]
                    {
                        host,
                        port
                    });
                    return false;
                }
            }
            try
            {
                // A null endPoint from drcqs sends control into the asynchronous lookup branch
                // below.
                IPEndPoint endPoint = jorsz.drcqs(host, port);
                // Wraps the caller's callback so an exception from it is logged at level 30
                // instead of escaping from an asynchronous completion.
                Action<zxzkn> complete = delegate (zxzkn channel)
                {
                    try
                    {
                        callback(channel);
                    }
                    catch (Exception ex)
                    {
                        server.sqptw((LogLevel)30, moduleType, id, moduleName, "Error while processing channel request: {0}", new object[]
                        {
                            ex
                        });
                    }
                };
                // Returns true once BeginConnect has been issued, and false only when creating the
                // socket or starting the connect throws. The actual outcome arrives later in the
                // BeginConnect callback.
                Func<bool> connect = delegate ()
                {
                    try
                    {
                        Socket socket = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                        socket.BeginConnect(endPoint, delegate (IAsyncResult connectResult)
                        {
                            kwuev tunnel;
                            try
                            {
                                socket.EndConnect(connectResult);
                                // The daenr handler logs when the tunnel stops, adding the
                                // exception when e.ixmne carries one.
                                tunnel = new kwuev("direct-tcpip", socket, id, server.LogWriter);
                                tunnel.daenr += delegate (object sender, dosmh<Exception> e)
                                {
                                    if (e.ixmne != null)
                                    {
                                        server.sqptw((LogLevel)20, moduleType, id, moduleName, "Stopped tunnel to '{0}:{1}': {2}", new object[]
                                        {
                                            host,
                                            port,
                                            e.ixmne
                                        });
                                        return;
                                    }
                                    server.sqptw((LogLevel)20, moduleType, id, moduleName, "Stopped tunnel to '{0}:{1}'.", new object[]
                                    {
                                        host,
                                        port
                                    });
                                };
                            }
                            catch (Exception ex)
                            {
                                server.sqptw((LogLevel)30, moduleType, id, moduleName, "Unable to connect to '{0}:{1}': {2}", new object[]
                                {
                                    host,
                                    port,
                                    ex
                                });
                                // On a failed connect the socket is closed and the callback gets
                                // null.
                                socket.Close();
                                complete(null);
                                return;
                            }
                            // The callback runs outside the try, so its own exceptions are caught
                            // by complete and not reported as a connection failure; 'Started
                            // tunnel' is logged afterwards.
                            complete(tunnel);
                            server.sqptw((LogLevel)20, moduleType, id, moduleName, "Started tunnel to '{0}:{1}'.", new object[]
                            {
                                host,
                                port
                            });
                        }, null);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        server.sqptw((LogLevel)30, moduleType, id, moduleName, "Unable to connect to '{0}:{1}': {2}", new object[]
                        {
                            host,
                            port,
                            ex
                        });
                    }
                    return false;
                };
                if (endPoint == null)
                {
                    // Resolution is asynchronous. endPoint is replaced from the host entry inside
                    // this callback, and connect reads the captured variable only then.
                    jorsz.lodaj(host, delegate (IAsyncResult resolveResult)
                    {
                        try
                        {
                            IPHostEntry hostEntry = jorsz.uujbf(resolveResult);
                            endPoint = jorsz.gykck(hostEntry, port);
                        }
                        catch (Exception ex)
                        {
                            server.sqptw((LogLevel)30, moduleType, id, moduleName, "Unable to resolve host name '{0}': {1}", new object[]
                            {
                                host,
                                ex
                            });
                            complete(null);
                            return;
                        }
                        // The caller has already received true, so a failed start here is reported
                        // by giving the callback null.
                        if (!connect())
                        {
                            complete(null);
                        }
                    });
                }
                else if (!connect())
                {
                    // With a known end point, a failed start returns false and the callback is
                    // never invoked.
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Unexpected setup errors are reported to the server through pyxku as a session
                // error.
                server.pyxku(session, moduleType, ex);
            }
            return false;
        }
    }
}
