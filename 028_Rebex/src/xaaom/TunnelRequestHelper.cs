/*
 * Applies the FileServer's tunnel approval and opening logic for listener, incoming and outgoing
 * tunnel requests. Each request is wrapped in TunnelRequestedEventArgs and passed to khlml, and it
 * proceeds only when khlml returns true and the args are still accepted. Rejections are logged at
 * Debug level. The outgoing path also opens the TCP connection and wraps it in a tunnel whose
 * close handler raises TunnelClosedEventArgs.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Core;

namespace xaaom
{
    internal class TunnelRequestHelper
    {
        public static bool CanStartListening(Rebex.Net.Servers.Core.Server server, ServerUser user, ServerSession session, string address, int port)
        {
            System.Type moduleType = typeof(Rebex.Net.Servers.Core.TunnelingModule);
            string category = "Tunnel";

            // A server that is not a FileServer never approves, so every request on it is logged
            // and refused.
            if (server is Rebex.Net.Servers.FileServer fileServer)
            {
                TunnelRequestedEventArgs request = new TunnelRequestedEventArgs(user, session, address, port, TunnelRequestType.StartListening);
                bool allowed = fileServer.khlml(session, request);
                // Both the khlml result and request.Accept must be true; either one being false
                // rejects the request.
                if (request.Accept && allowed)
                {
                    return true;
                }
            }

            server.mxjrg(LogLevel.Debug, moduleType, 0, category, "Rejected request to start reverse tunnel listener at '{0}:{1}'.", new object[2] { address, port });
            return false;
        }

        public static bool CanAcceptIncomingTunnel(Rebex.Net.Servers.Core.Server server, ServerUser user, ServerSession session, System.Net.Sockets.Socket socket)
        {
            string address;
            int port;
            System.Net.IPEndPoint remoteEndPoint = socket.RemoteEndPoint as System.Net.IPEndPoint;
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

            System.Type moduleType = typeof(Rebex.Net.Servers.Core.TunnelingModule);

            if (server is Rebex.Net.Servers.FileServer fileServer)
            {
                TunnelRequestedEventArgs request = new TunnelRequestedEventArgs(user, session, address, port, TunnelRequestType.IncomingTunnel);
                bool allowed = fileServer.khlml(session, request);
                if (request.Accept && allowed)
                {
                    return true;
                }
            }

            server.mxjrg(LogLevel.Debug, moduleType, 0, "Tunnel", "Rejected reverse tunneling request from '{0}:{1}'.", new object[2] { address, port });
            return false;
        }

        /// <summary>
        /// The result holds either an SSH_OPEN_RESULT failure code or the opened tunnel, converted
        /// by casts to nmdip. Policy rejection yields SSH_OPEN_ADMINISTRATIVELY_PROHIBITED, and any
        /// lookup or connect error yields SSH_OPEN_CONNECT_FAILED.
        /// </summary>
        async public static System.Threading.Tasks.Task<nmdip<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, bqowx>> OpenOutgoingTunnelAsync(Rebex.Net.Servers.FileServer server, ServerUser user, ServerSession session, int id, string host, int port)
        {
            System.Type moduleType = typeof(Rebex.Net.Servers.Core.TunnelingModule);
            string category = "Tunnel";

            Rebex.Net.Servers.TunnelRequestedEventArgs request = new TunnelRequestedEventArgs(user, session, host, port, TunnelRequestType.OutgoingTunnel);
            bool allowed = server.khlml(session, request);
            if (!request.Accept || !allowed)
            {
                server.mxjrg(LogLevel.Debug, moduleType, id, category, "Rejected tunneling request to '{0}:{1}'.", new object[2] { host, port });
                return (nmdip<SSH_OPEN_RESULT, bqowx>)SSH_OPEN_RESULT.SSH_OPEN_ADMINISTRATIVELY_PROHIBITED;
            }

            neqmu tunnel = null;
            try
            {
                // When dkijo gives no endpoint for the host and port, an IPHostEntry is awaited
                // from jxysq and wzoyh picks the endpoint from it. A failure there is logged at
                // Error level and ends the attempt.
                System.Net.IPEndPoint endPoint = wmcqs.dkijo(host, port);
                if (endPoint == null)
                {
                    try
                    {
                        System.Net.IPHostEntry entry = await wmcqs.jxysq(host).ConfigureAwait(continueOnCapturedContext: false);
                        endPoint = wmcqs.wzoyh(entry, port);
                    }
                    catch (System.Exception ex)
                    {
                        server.mxjrg(LogLevel.Error, moduleType, id, category, "Unable to resolve host name '{0}': {1}", new object[2] { host, ex });
                        return (nmdip<SSH_OPEN_RESULT, bqowx>)SSH_OPEN_RESULT.SSH_OPEN_CONNECT_FAILED;
                    }
                }

                System.Exception connectError = null;
                System.Net.Sockets.Socket socket = null;
                try
                {
                    socket = new System.Net.Sockets.Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    await socket.ConnectAsync(endPoint).ConfigureAwait(false);

                    gavpi channel = new gavpi(socket);

                    // Captured once, so the close handler can still report the endpoint after the
                    // socket is gone.
                    System.Net.EndPoint remoteEndPoint = socket.RemoteEndPoint;

                    tunnel = new neqmu("direct-tcpip", channel, remoteEndPoint, id, typeof(Rebex.Net.Servers.Core.TunnelingModule), server.LogWriter);
                    // The handler logs the stop, including the exception when one is supplied, and
                    // then raises the tunnel-closed notification through jifdz with the
                    // OutgoingTunnel type and this id.
                    tunnel.bgofs(delegate(object sender, fstat<System.Exception> args)
                    {
                        if (args.bqwcy != null)
                        {
                            server.mxjrg(LogLevel.Debug, moduleType, id, category, "Stopped tunnel to '{0}:{1}': {2}", new object[3] { host, port, args.bqwcy });
                        }
                        else
                        {
                            server.mxjrg(LogLevel.Debug, moduleType, id, category, "Stopped tunnel to '{0}:{1}'.", new object[2] { host, port });
                        }
                        TunnelClosedEventArgs closed = new TunnelClosedEventArgs(session, remoteEndPoint, id, TunnelRequestType.OutgoingTunnel);
                        server.jifdz(session, closed);
                    });
                    // Cleared only after the tunnel and its handler are set up, so the cleanup
                    // below never disposes a socket that the tunnel now holds.
                    socket = null;
                }
                catch (System.Exception ex)
                {
                    server.mxjrg(LogLevel.Error, moduleType, id, category, "Unable to connect to '{0}:{1}': {2}", new object[3] { host, port, ex });
                    connectError = ex;
                }

                // Cleanup prefers disposing the tunnel when it was created. Otherwise it disposes
                // the socket that was left unconnected or unwrapped.
                if (connectError != null)
                {
                    if (tunnel != null)
                    {
                        await ((gszrv)tunnel).DisposeAsync().ConfigureAwait(false);
                    }
                    else if (socket != null)
                    {
                        socket.Dispose();
                    }

                    return (nmdip<SSH_OPEN_RESULT, bqowx>)SSH_OPEN_RESULT.SSH_OPEN_CONNECT_FAILED;
                }

                return tunnel;
            }
            catch (System.Exception ex)
            {
                // Any other failure goes to bgawj for the session and still answers with
                // SSH_OPEN_CONNECT_FAILED.
                server.bgawj(session, moduleType, ex);
                return (nmdip<SSH_OPEN_RESULT, bqowx>)SSH_OPEN_RESULT.SSH_OPEN_CONNECT_FAILED;
            }
        }
    }
}
