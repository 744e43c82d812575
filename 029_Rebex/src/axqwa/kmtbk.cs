using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Rebex.Net;

namespace axqwa {

    /// <summary>
    /// Socket-based proxy client.
    /// </summary>
    internal class kmtbk : pxcks {
        private Socket listenSocket;

        /// <summary>
        /// Gets or sets the size, in bytes, of the sending socket buffer.  Default value is 'null' (value is determined by the SocketOption.SendBuffer parameter).
        /// </summary>
        /// <value>
        /// The size, in bytes, of the sending buffer. The default value is determined by net.
        /// </value>
        public int? vfbhr {
            get { return hqssf; }
            set { hqssf = value; }
        }

        /// <summary>
        /// Gets or sets the size, in bytes, of the receiving socket buffer.  Default value is 'null' (value is determined by the SocketOption.ReceiveBuffer parameter).
        /// </summary>
        /// <value>
        /// The size, in bytes, of the receiving buffer. The default value is determined by net.
        /// </value>
        public int? hplib {
            get { return sxsnj; }
            set { sxsnj = value; }
        }

        /// <summary>
        /// Estabilished a connection. Request must be already sent.
        /// </summary>
        /// <param name="remoteEndpoint">Remote endpoint.</param>
        public override EndPoint jgjsx(EndPoint remoteEndpoint) {
            // Only IPEndPoint and DnsEndPoint are accepted; a host name is resolved first, and a
            // failure is reported as NameResolutionFailure.
            IPEndPoint destination = remoteEndpoint as IPEndPoint;
            if (destination == null) {
                DnsEndPoint endpoint = remoteEndpoint as DnsEndPoint;
                if (endpoint == null) {
                    throw new ProxySocketException("Unsupported endpoint.", ProxySocketExceptionStatus.UnclassifiableError);
                }

                destination = rawts(endpoint.Host, endpoint.Port, ProxySocketExceptionStatus.NameResolutionFailure);
            }

            qegba(destination);
            // The resolved IP endpoint is returned, not the one passed in.
            return destination;
        }

        /// <summary>
        /// Estabilished a connection asynchronously. Request must be already sent.
        /// </summary>
        /// <param name="remoteEndpoint">Remote endpoint.</param>
        /// <returns>Task representing the connection operation.</returns>
        public async Task<EndPoint> noxog(EndPoint remoteEndpoint) {
            IPEndPoint destination = remoteEndpoint as IPEndPoint;
            if (destination == null) {
                DnsEndPoint endpoint = remoteEndpoint as DnsEndPoint;
                if (endpoint == null) {
                    throw new ProxySocketException("Unsupported endpoint.", ProxySocketExceptionStatus.UnclassifiableError);
                }

                destination = await gxtqg(endpoint.Host, endpoint.Port, ProxySocketExceptionStatus.NameResolutionFailure).ConfigureAwait(false);
            }

            await gevcl(destination).ConfigureAwait(false);
            return destination;
        }

        /// <summary>
        /// Initializes the connection (usually it's just a creation of the listening socket).
        /// </summary>
        /// <param name="localEndpoint">Endpoint of the local (proxy) socket.</param>
        public override EndPoint rdjqt(ProxySocket localEndpoint) {
            IPEndPoint localIPEndPoint = (IPEndPoint)localEndpoint.LocalEndPoint;
            // Assigned under the same lock that ctpgr and ljjxe use to take the socket.
            lock (cssnx) {
                // Uses the proxy socket's address family so the listener matches the local address
                // it binds to.
                listenSocket = new Socket(localIPEndPoint.AddressFamily, System.Net.Sockets.SocketType.Stream, ProtocolType.Tcp);
            }
            // Buffer sizes are applied only when set; null keeps the system default.
            if (!jdayv.lltmj) {
                if (sxsnj.HasValue)
                    listenSocket.ReceiveBufferSize = sxsnj.Value;
                if (hqssf.HasValue)
                    listenSocket.SendBufferSize = hqssf.Value;
            }
            listenSocket.SendTimeout = sjfuh;
            listenSocket.ReceiveTimeout = sjfuh;
            listenSocket.NoDelay = true;

            vurqb.aeogc(listenSocket, localIPEndPoint.Address);

            listenSocket.Listen(0);

            // The endpoint is read back from the listening socket, so the caller gets the address
            // it actually listens on.
            localIPEndPoint = (IPEndPoint)listenSocket.LocalEndPoint;
            return localIPEndPoint;
        }

        /// <summary>
        /// Waits for a connection from the server.
        /// </summary>
        public override EndPoint ctpgr() {
            Socket accept;
            // The listener stays in the field while waiting so that cancel can close it; an accept
            // after a completed one, or one without setup, throws.
            lock (cssnx) {
                accept = listenSocket;
            }
            if (accept == null)
                throw new InvalidOperationException("Operation is not allowed in the current state.");

            Socket r = accept.Accept();
            lock (cssnx) {
                if (listenSocket == accept)
                    listenSocket = null;
            }
            // The listener serves one connection and is closed once it has accepted.
            accept.Close();
            aagub socketBase = new aagub(r);
            ixgfr(socketBase);
            return r.RemoteEndPoint;
        }

        /// <summary>
        /// Stops waiting for a connection from the server.
        /// </summary>
        public override void ljjxe() {
            base.ljjxe();

            Socket accept;
            // Closing the listener makes an Accept blocked in ctpgr fail, which is how waiting is
            // cancelled.
            lock (cssnx) {
                accept = listenSocket;
                listenSocket = null;
            }
            if (accept != null) {
                accept.Close();
            }
        }
    }
}
