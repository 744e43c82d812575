/*
 * Decides whether SSH tunnel requests may go ahead and opens outgoing TCP connections for the ones
 * allowed. Each public method builds a TunnelRequestedEventArgs with a direction value. If the
 * server is an mlfsp, it passes the request to xqcsh, and the tunnel proceeds only when both the
 * returned bool and Allow (true by default) are true. Without an mlfsp, the two Allow methods log
 * and refuse, while ConnectTarget goes ahead. ConnectTarget chains ConnectState, ResolveState and
 * SocketState to resolve the host, connect a socket and hand a uvvms channel, or null on failure,
 * to the caller's callback.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace blqzs {
    internal class TunnelHelper {

        /// <summary>
        /// Uses direction trqky. A denial is logged at Info level with the host and port, and false
        /// is returned.
        /// </summary>
        public static bool AllowListener(vobpk server, hvyit client, xnjcj session, string host, int port) {
            mlfsp validator = server as mlfsp;
            if (validator != null) {
                TunnelRequestedEventArgs request = new TunnelRequestedEventArgs(client, session, host, port, wumlz.trqky);
                bool result = validator.xqcsh(session, request);
                if (request.Allow && result) return true;
            }
            server.hnkly(hwdee.Info, typeof(Rebex.Net.Servers.Core.TunnelingModule), 0, ca.cp(4482), ca.cp(348), host, port);
            return false;
        }

        /// <summary>
        /// Host and port come from the accepted socket's remote endpoint. If that endpoint is not
        /// an IPEndPoint, a fixed host string and port 0 are used for validation and logging.
        /// </summary>
        public static bool AllowForwardedConnection(vobpk server, hvyit client, xnjcj session, Socket socket) {
            IPEndPoint remote = socket.RemoteEndPoint as IPEndPoint;
            string host;
            int port;
            if (remote == null) {
                host = ca.cp(11441);
                port = 0;
            } else {
                host = remote.Address.ToString();
                port = remote.Port;
            }
            mlfsp validator = server as mlfsp;
            if (validator != null) {
                TunnelRequestedEventArgs request = new TunnelRequestedEventArgs(client, session, host, port, wumlz.ojdfc);
                bool result = validator.xqcsh(session, request);
                if (request.Allow && result) return true;
            }
            server.hnkly(hwdee.Info, typeof(Rebex.Net.Servers.Core.TunnelingModule), 0, ca.cp(4482), ca.cp(156), host, port);
            return false;
        }

        /// <summary>
        /// Returns false when the request is denied, when setup throws, or when an immediate
        /// connect cannot start; none of these paths invokes the callback. Returns true when the
        /// work continues in the background, where the callback later gets a channel or null.
        /// </summary>
        public static bool ConnectTarget(vobpk server, hvyit client, xnjcj session, int connectionId, string host, int port, Action<eseok> callback) {
            ConnectState state = new ConnectState();
            state.callback = callback;
            state.server = server;
            state.connectionId = connectionId;
            state.logArea = ca.cp(4482);
            state.host = host;
            state.port = port;
            state.moduleType = typeof(Rebex.Net.Servers.Core.TunnelingModule);
            mlfsp validator = state.server as mlfsp;
            if (validator != null) {
                TunnelRequestedEventArgs request = new TunnelRequestedEventArgs(client, session, state.host, state.port, wumlz.uiewh);
                bool result = validator.xqcsh(session, request);
                if (!request.Allow || !result) {
                    state.server.hnkly(hwdee.Info, state.moduleType, state.connectionId, state.logArea, ca.cp(193), state.host, state.port);
                    return false;
                }
            }
            try {
                ResolveState resolve = new ResolveState();
                resolve.state = state;
                // mvhxd gives an endpoint when it can; null means a lookup is needed. In that case
                // esqxr resolves asynchronously into OnResolved and true is returned. Otherwise
                // the connect starts at once and its result is returned.
                resolve.endPoint = yfufs.mvhxd(resolve.state.host, resolve.state.port);
                resolve.complete = new Action<eseok>(resolve.state.InvokeCallback);
                resolve.connect = new Func<bool>(resolve.StartConnect);
                if (resolve.endPoint == null) yfufs.esqxr(resolve.state.host, new AsyncCallback(resolve.OnResolved));
                else return resolve.connect();
                return true;
            } catch (Exception ex) {
                state.server.hwpkp(session, state.moduleType, ex);
                return false;
            }
        }

        /// <summary>
        /// State shared by every asynchronous step of one ConnectTarget request.
        /// </summary>
        private sealed class ConnectState {
            public Action<eseok> callback;
            public vobpk server;
            public Type moduleType;
            public int connectionId;
            public string logArea;
            public string host;
            public int port;
            public EventHandler<mlcbj<Exception>> closedHandler;

            /// <summary>
            /// Exceptions from the caller's callback are caught and logged at Error level, so they
            /// do not escape the asynchronous completion that runs it.
            /// </summary>
            internal void InvokeCallback(eseok channel) {
                try { callback(channel); } catch (Exception ex) {
                    server.hnkly(hwdee.Error, moduleType, connectionId, logArea, ca.cp(248), ex);
                }
            }

            /// <summary>
            /// Logs the tunnel closing at Info level, with the exception when ujkui carries one.
            /// </summary>
            internal void OnClosed(object sender, mlcbj<Exception> e) {
                if (e.ujkui != null) {
                    server.hnkly(hwdee.Info, moduleType, connectionId, logArea, ca.cp(20), host, port, e.ujkui);
                    return;
                }
                server.hnkly(hwdee.Info, moduleType, connectionId, logArea, ca.cp(75), host, port);
            }
        }

        private sealed class ResolveState {
            public IPEndPoint endPoint;
            public Action<eseok> complete;
            public Func<bool> connect;
            public ConnectState state;

            /// <summary>
            /// The socket uses the resolved endpoint's address family. A failure to create it or
            /// begin connecting is logged and gives false: OnResolved then sends null to the
            /// callback, while ConnectTarget returns false.
            /// </summary>
            internal bool StartConnect() {
                try {
                    SocketState socketState = new SocketState();
                    socketState.owner = this;
                    socketState.socket = new Socket(this.endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                    socketState.socket.BeginConnect(this.endPoint, new AsyncCallback(socketState.OnConnected), null);
                } catch (Exception ex) {
                    this.state.server.hnkly(hwdee.Error, this.state.moduleType, this.state.connectionId, this.state.logArea, ca.cp(86), this.state.host, this.state.port, ex);
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Runs when the asynchronous lookup completes. A failure to finish it or to pick an
            /// endpoint with isdlw is logged and completes with null.
            /// </summary>
            internal void OnResolved(IAsyncResult result) {
                try {
                    IPHostEntry entry = yfufs.mjpwz(result);
                    this.endPoint = yfufs.isdlw(entry, this.state.port);
                } catch (Exception ex) {
                    this.state.server.hnkly(hwdee.Error, this.state.moduleType, this.state.connectionId, this.state.logArea, ca.cp(1930), this.state.host, ex);
                    this.complete(null);
                    return;
                }
                // A connect that fails to start also completes with null, so on the asynchronous
                // path the caller always hears back.
                if (!this.connect()) this.complete(null);
            }
        }

        private sealed class SocketState {
            public Socket socket;
            public ResolveState owner;

            /// <summary>
            /// EndConnect raises any connection error. On any failure here the socket is closed and
            /// the callback gets null.
            /// </summary>
            internal void OnConnected(IAsyncResult result) {
                uvvms channel;
                try {
                    this.socket.EndConnect(result);
                    channel = new uvvms(ca.cp(11644), this.socket, this.owner.state.connectionId, this.owner.state.server.gdifj);
                    // The ?? creates the OnClosed handler on first use and stores it in
                    // closedHandler, so later uses attach the same delegate.
                    channel.elzql += this.owner.state.closedHandler ?? (this.owner.state.closedHandler = new EventHandler<mlcbj<Exception>>(this.owner.state.OnClosed));
                } catch (Exception ex) {
                    this.owner.state.server.hnkly(hwdee.Error, this.owner.state.moduleType, this.owner.state.connectionId, this.owner.state.logArea, ca.cp(86), this.owner.state.host, this.owner.state.port, ex);
                    this.socket.Close();
                    this.owner.complete(null);
                    return;
                }
                // The callback runs before the success message is logged. Because InvokeCallback
                // catches the callback's exceptions, the log line still runs.
                this.owner.complete(channel);
                this.owner.state.server.hnkly(hwdee.Info, this.owner.state.moduleType, this.owner.state.connectionId, this.owner.state.logArea, ca.cp(1955), this.owner.state.host, this.owner.state.port);
            }
        }
    }
}
