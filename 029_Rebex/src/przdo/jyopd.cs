using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace przdo
{
    internal class jyopd : ozejs
    {
        private Socket listenSocket;

        /// <summary>
        /// Gets or sets the size, in bytes, of the send buffer used by the <see cref="T:System.Net.Sockets.Socket" /> when sending the data.
        /// <para>
        /// If <see langword="null" />, the default values are used.
        /// </para>
        /// </summary>
        public int? qoicl
        {
            get
            {
                int valueOrDefault = amnpy.GetValueOrDefault();
                return (amnpy.HasValue ? new int?(valueOrDefault) : null);
            }
            set
            {
                amnpy = value;
            }
        }

        /// <summary>
        /// Gets or sets the size, in bytes, of the receive buffer used by the <see cref="T:System.Net.Sockets.Socket" /> when receiving the data.
        /// <para>
        /// If <see langword="null" />, the default values are used.
        /// </para>
        /// </summary>
        public int? ndhqz
        {
            get
            {
                int valueOrDefault = pydkm.GetValueOrDefault();
                return (pydkm.HasValue ? new int?(valueOrDefault) : null);
            }
            set
            {
                pydkm = value;
            }
        }

        /// <summary>
        /// Resolves the local endpoint.
        /// </summary>
        public override EndPoint vpjms(EndPoint p0)
        {
            EndPoint endPoint = p0;
            IPEndPoint iPEndPoint = endPoint as IPEndPoint;
            if (iPEndPoint == null)
            {
                DnsEndPoint dnsEndPoint = endPoint as DnsEndPoint;
                if (dnsEndPoint == null)
                {
                    // Only IPEndPoint and DnsEndPoint are accepted; any other endpoint type, null
                    // included, ends up here.
                    throw new vmzeg(gp.he(25918), vtntq.lbtat);
                }
                IPEndPoint iPEndPoint2 = bctcs(dnsEndPoint.Host, dnsEndPoint.Port, vtntq.yjcps);
                iPEndPoint = iPEndPoint2;
            }
            kgfwi(iPEndPoint);
            return iPEndPoint;
        }

        /// <summary>
        /// Resolves the local endpoint.
        /// </summary>
        public async Task<EndPoint> xbosu(EndPoint p0)
        {
            EndPoint endPoint = p0;
            IPEndPoint iPEndPoint = endPoint as IPEndPoint;
            if (iPEndPoint == null)
            {
                DnsEndPoint dnsEndPoint = endPoint as DnsEndPoint;
                if (dnsEndPoint == null)
                {
                    throw new vmzeg(gp.he(25918), vtntq.lbtat);
                }
                // Asynchronous counterpart of the lookup in vpjms; the same error is raised for
                // unsupported endpoint types.
                iPEndPoint = await irzvc(dnsEndPoint.Host, dnsEndPoint.Port, vtntq.yjcps).ConfigureAwait(false);
            }
            await jzzzm(iPEndPoint).ConfigureAwait(false);
            return iPEndPoint;
        }

        /// <summary>
        /// Creates a listen socket, starts listening for a connection and returns info about the local connection endpoint.
        /// </summary>
        public override EndPoint ezcib(jowgp p0)
        {
            EndPoint endPoint = p0.LocalEndPoint;
            IPEndPoint iPEndPoint = (IPEndPoint)endPoint;
            // The assignment is locked because hnphg may read and clear the field from another
            // thread.
            lock (qiqma)
            {
                listenSocket = new Socket(iPEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            }
            // Buffer sizes are applied only when xrpcj.zzkvt is false; otherwise the socket keeps
            // its default sizes, even when values are set.
            if (!xrpcj.zzkvt)
            {
                if (pydkm.HasValue)
                {
                    listenSocket.ReceiveBufferSize = pydkm.Value;
                }
                if (amnpy.HasValue)
                {
                    listenSocket.SendBufferSize = amnpy.Value;
                }
            }
            // The send and receive timeouts both take the same value, sfnxp.
            listenSocket.SendTimeout = sfnxp;
            listenSocket.ReceiveTimeout = sfnxp;
            listenSocket.NoDelay = true;
            rrtwm.scvrr(listenSocket, iPEndPoint.Address);
            // Backlog 0 leaves the queue length to the platform; only one connection is ever taken
            // from this socket, in flzes.
            listenSocket.Listen(0);
            return (IPEndPoint)listenSocket.LocalEndPoint;
        }

        /// <summary>
        /// Accepts an incomming connection and returns info about the remote connecting endpoint.
        /// </summary>
        public override EndPoint flzes()
        {
            // The listen socket is swapped out under qiqma so that flzes and hnphg never both
            // close it; whichever runs second sees null.
            Socket socket;
            lock (qiqma)
            {
                socket = listenSocket;
            }
            if (socket == null)
            {
                // Thrown when ezcib has not run yet, or when the socket was already consumed by an
                // earlier accept or released by hnphg.
                throw new InvalidOperationException(gp.he(25808));
            }
            // Blocks until a peer connects; if hnphg closes the socket meanwhile, the blocked call
            // fails instead of returning.
            Socket socket2 = socket.Accept();
            // The listener is closed right after the first accept, so a second call to flzes on
            // the same instance always throws.
            lock (qiqma)
            {
                if (listenSocket == socket)
                    listenSocket = null;
                else
                    socket = null;
            }
            if (socket != null)
                socket.Close();
            rulgd n = new rulgd(socket2);
            dircj(n);
            return socket2.RemoteEndPoint;
        }

        /// <summary>
        /// Cancels the read - accept loop, cancels waiting for a connection on listening socket and releases all socket resources.
        /// </summary>
        public override void hnphg()
        {
            // Base cancellation runs first, and only then is the listen socket released.
            base.hnphg();
            Socket socket;
            lock (qiqma)
            {
                socket = listenSocket;
                listenSocket = null;
            }
            if (socket != null)
            {
                socket.Close();
            }
        }
    }
}
