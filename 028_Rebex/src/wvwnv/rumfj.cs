/*
 * Decides whether tunnel requests are allowed and, for outgoing ones, opens the TCP connection.
 * Each method builds TunnelRequestedEventArgs for its request type and asks the FileServer through
 * xphve. A request passes only when both args.Accept and xphve's result are true, and rejections
 * are logged at level 20 under the 'Tunnel' area. Outgoing tunnels then resolve the host, connect
 * asynchronously, and hand the resulting ohqlq channel, or null on failure, to the caller's
 * callback.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;

namespace wvwnv {
    internal class rumfj {
        /// <summary>
        /// Authorizes a request to start listening at address:port. If server is not a FileServer
        /// there is no handler to ask, so the request is logged and rejected.
        /// </summary>
        public static bool czbum(Rebex.Net.Servers.Core.Server server, Rebex.Net.Servers.ServerUser user, Rebex.Net.Servers.ServerSession session, string address, int port) {
            System.Type moduleType = typeof(Rebex.Net.Servers.Core.TunnelingModule);
            string area = "Tunnel";
            Rebex.Net.Servers.FileServer fileServer = server as Rebex.Net.Servers.FileServer;
            Rebex.Net.Servers.TunnelRequestedEventArgs args;
            bool accepted;
            if (fileServer != null) {
                args = new Rebex.Net.Servers.TunnelRequestedEventArgs(user, session, address, port, Rebex.Net.Servers.TunnelRequestType.StartListening);
                accepted = fileServer.xphve(session, args);
                if (args.Accept && accepted) {
                    return true;
                }
            }
            server.ukhwq((Rebex.LogLevel)20, moduleType, 0, area, "Rejected request to start reverse tunnel listener at \'{0}:{1}\'.", new object[] {
                        address,
                        port});
            return false;
        }
        
        public static bool khhpj(Rebex.Net.Servers.Core.Server server, Rebex.Net.Servers.ServerUser user, Rebex.Net.Servers.ServerSession session, System.Net.Sockets.Socket socket) {
            string address;
            int port;
            System.Net.IPEndPoint remoteEndPoint = socket.RemoteEndPoint as System.Net.IPEndPoint;
            if (remoteEndPoint != null) {
                address = remoteEndPoint.Address.ToString();
                port = remoteEndPoint.Port;
            }
            else {
                address = "0.0.0.0";
                port = 0;
            }
            System.Type moduleType = typeof(Rebex.Net.Servers.Core.TunnelingModule);
            string area = "Tunnel";
            Rebex.Net.Servers.FileServer fileServer = server as Rebex.Net.Servers.FileServer;
            Rebex.Net.Servers.TunnelRequestedEventArgs args;
            bool accepted;
            if (fileServer != null) {
                args = new Rebex.Net.Servers.TunnelRequestedEventArgs(user, session, address, port, Rebex.Net.Servers.TunnelRequestType.IncomingTunnel);
                accepted = fileServer.xphve(session, args);
                if (args.Accept && accepted) {
                    return true;
                }
            }
            server.ukhwq((Rebex.LogLevel)20, moduleType, 0, area, "Rejected reverse tunneling request from \'{0}:{1}\'.", new object[] {
                        address,
                        port});
            return false;
        }
        
        /// <summary>
        /// Authorizes an outgoing tunnel to host:port and starts connecting. Unlike the other two
        /// methods, a server that is not a FileServer skips authorization and proceeds. A true
        /// result means the connect or name resolution has started, not that it succeeded; the
        /// outcome arrives later through onChannelOpened, with a channel on success or null on
        /// failure. A false result means rejection or a synchronous failure, and then
        /// onChannelOpened is never called.
        /// </summary>
        public static bool jvplm(Rebex.Net.Servers.Core.Server server, Rebex.Net.Servers.ServerUser user, Rebex.Net.Servers.ServerSession session, int channelId, string host, int port, System.Action<izjmk> onChannelOpened) {
            System.Type moduleType = typeof(Rebex.Net.Servers.Core.TunnelingModule);
            string area = "Tunnel";
            Rebex.Net.Servers.FileServer fileServer = server as Rebex.Net.Servers.FileServer;
            Rebex.Net.Servers.TunnelRequestedEventArgs args;
            bool accepted;
            if (fileServer != null) {
                args = new Rebex.Net.Servers.TunnelRequestedEventArgs(user, session, host, port, Rebex.Net.Servers.TunnelRequestType.OutgoingTunnel);
                accepted = fileServer.xphve(session, args);
                if (!args.Accept || !accepted) {
                    server.ukhwq((Rebex.LogLevel)20, moduleType, channelId, area, "Rejected tunneling request to \'{0}:{1}\'.", new object[] {
                                host,
                                port});
                    return false;
                }
            }
            try {
                // A null endpoint sends the request through asynchronous name resolution further
                // down.
                System.Net.IPEndPoint endPoint = jckcw.ilpty(host, port);
                // Runs the caller's callback and logs its exceptions at level 30, so they do not
                // escape into the socket or resolver callbacks.
                System.Action<izjmk> complete = delegate(izjmk channel) {
                    try {
                        onChannelOpened(channel);
                    }
                    catch (System.Exception ex) {
                        server.ukhwq((Rebex.LogLevel)30, moduleType, channelId, area, "Error while processing channel request: {0}", new object[] {
                                    ex});
                    }
                };
                // Starts an asynchronous TCP connect to endPoint, reading that variable when it
                // runs, so on the resolution path it sees the address set by the resolver
                // callback. It returns false only if creating the socket or calling BeginConnect
                // throws.
                System.Func<bool> connect = delegate {
                    try {
                        System.Net.Sockets.Socket socket = new System.Net.Sockets.Socket(endPoint.AddressFamily, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                        socket.BeginConnect(endPoint, delegate(System.IAsyncResult result) {
                            ohqlq channel;
                            try {
                                socket.EndConnect(result);
                                // Wraps the connected socket in a 'direct-tcpip' channel carrying
                                // this channel id and the server's log writer.
                                channel = new ohqlq("direct-tcpip", socket, channelId, server.LogWriter);
                                // Logs when the tunnel stops, including the exception when fpovj
                                // reports one.
                                channel.fpovj += delegate(object sender, ghtne<System.Exception> e) {
                                    if (e.rwzyv != null) {
                                        server.ukhwq((Rebex.LogLevel)20, moduleType, channelId, area, "Stopped tunnel to \'{0}:{1}\': {2}", new object[] {
                                                    host,
                                                    port,
                                                    e.rwzyv});
                                        return;
                                    }
                                    server.ukhwq((Rebex.LogLevel)20, moduleType, channelId, area, "Stopped tunnel to \'{0}:{1}\'.", new object[] {
                                                host,
                                                port});
                                };
                            }
                            catch (System.Exception ex) {
                                // A failed connect or channel setup closes the socket and hands
                                // null to the caller.
                                server.ukhwq((Rebex.LogLevel)30, moduleType, channelId, area, "Unable to connect to \'{0}:{1}\': {2}", new object[] {
                                            host,
                                            port,
                                            ex});
                                socket.Close();
                                complete(null);
                                return;
                            }
                            // The caller receives the channel before 'Started tunnel' is logged.
                            complete((izjmk)channel);
                            server.ukhwq((Rebex.LogLevel)20, moduleType, channelId, area, "Started tunnel to \'{0}:{1}\'.", new object[] {
                                        host,
                                        port});
                        }, null);
                        return true;
                    }
                    catch (System.Exception ex) {
                        server.ukhwq((Rebex.LogLevel)30, moduleType, channelId, area, "Unable to connect to \'{0}:{1}\': {2}", new object[] {
                                    host,
                                    port,
                                    ex});
                        return false;
                    }
                };
                // An endpoint available without resolution connects at once, and connect's result
                // becomes the return value.
                if (endPoint != null) {
                    return connect();
                }
                // Resolves host asynchronously; jvplm returns true before this finishes.
                jckcw.gvtso(host, delegate(System.IAsyncResult result) {
                    try {
                        System.Net.IPHostEntry hostEntry = jckcw.ukfuo(result);
                        // Overwrites the captured endPoint so that connect uses the resolved
                        // address.
                        endPoint = jckcw.jmnsp(hostEntry, port);
                    }
                    catch (System.Exception ex) {
                        server.ukhwq((Rebex.LogLevel)30, moduleType, channelId, area, "Unable to resolve host name \'{0}\': {1}", new object[] {
                                    host,
                                    ex});
                        complete(null);
                        return;
                    }
                    // No caller is left to receive false here, so a synchronous connect failure is
                    // reported as null through the callback.
                    if (!connect()) {
                        complete(null);
                    }
                });
                return true;
            }
            catch (System.Exception ex) {
                // Exceptions from ilpty or from starting resolution are passed to server.mmpmg for
                // this session, and the request is rejected.
                server.mmpmg(session, moduleType, ex);
                return false;
            }
        }
    }
}
