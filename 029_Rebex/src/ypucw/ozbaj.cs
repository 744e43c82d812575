using System;
using System.Net;
using System.Net.Sockets;

namespace ypucw
{
    /// <summary>
    /// Implements <see cref="tftyb"/> interface over a tunneled <see cref="ubxpy"/> connection.
    /// </summary>
    internal class ozbaj : tftyb, IDisposable
    {
        private readonly wzmwn apkuk;
        private ubxpy fhyjm;

        /// <summary>
        /// Only the transport is kept; there is no connection until Connect is called, so Send and
        /// Receive throw before that.
        /// </summary>
        internal ozbaj(wzmwn transport)
        {
            this.apkuk = transport;
        }

        /// <summary>
        /// Wraps a connection that is already open and reuses the transport it belongs to.
        /// </summary>
        internal ozbaj(ubxpy socket)
        {
            apkuk = socket.okzgo;
            fhyjm = socket;
        }

        public nlczr pjche
        {
            // Computed from the transport on every read; nothing is cached here.
            get { return apkuk.hammt(); }
        }

        /// <summary>
        /// Gets the timeout of the underlying transport. Setting the value has no effect.
        /// </summary>
        public int Timeout
        {
            get { return apkuk.uqtub; }
            // Left empty on purpose so callers that set a timeout do not fail; the transport's own
            // timeout always applies.
            set { }
        }

        /// <summary>
        /// Number of bytes available for reading.
        /// </summary>
        public int pwhcw
        {
            get
            {
                // Already buffered bytes are reported first, so the call below is made only when
                // nothing is buffered.
                int available = fhyjm.djrhb;
                if (available > 0)
                {
                    return available;
                }

                // Negative results from the probe are clamped, so callers never see less than 0.
                return Math.Max(0, fhyjm.yjlwn(0));
            }
        }

        /// <summary>
        /// Indicates whether connection is active.
        /// </summary>
        public bool Connected
        {
            get
            {
                // Never connected, or constructed from the transport alone without Connect.
                if (fhyjm == null)
                {
                    return false;
                }

                // Unread data counts as connected even if the state below no longer matches, so
                // buffered bytes can still be drained.
                if (pwhcw > 0)
                {
                    return true;
                }

                return fhyjm.eiblx == rhujm.dqnbv;
            }
        }

        /// <summary>Unused - always null.</summary>
        public EndPoint LocalEndPoint => null;

        /// <summary>Unused - always null.</summary>
        public EndPoint RemoteEndPoint => null;

        /// <summary>
        /// Checks socket's status.
        /// </summary>
        public bool Poll(int microSeconds, pktcc mode)
        {
            return fhyjm.qnnok(microSeconds, mode);
        }

        /// <summary>
        /// Iniciates connection to the specified endpoint.
        /// </summary>
        /// <param name="remoteEP">IPEndPoint.</param>
        public void Connect(EndPoint remoteEP)
        {
            // Only IP endpoints are accepted; the address is passed on as text, so a name-based
            // endpoint must use the string overload.
            if (!(remoteEP is IPEndPoint endPoint))
            {
                throw new ArgumentException("The specified end point type is not supported.");
            }
            // Replaces any previous connection object without closing it.
            fhyjm = apkuk.avzzn(endPoint.Address.ToString(), endPoint.Port);
        }

        /// <summary>
        /// Iniciates connection to the specified server.
        /// </summary>
        /// <param name="serverName">Server name.</param>
        /// <param name="serverPort">Server port number.</param>
        public void Connect(string serverName, int serverPort)
        {
            fhyjm = apkuk.avzzn(serverName, serverPort);
        }

        /// <summary>
        /// Sends data to the underlying socket.
        /// </summary>
        /// <param name="buffer">Byte array which contains data to be transmitted.</param>
        /// <param name="offset">Offset where the data specified begins.</param>
        /// <param name="count">Specifies how many bytes should be read from the buffer.</param>
        /// <param name="socketFlags">Currently unused.</param>
        /// <returns>The number of bytes sent.</returns>
        public int Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
        {
            // Holds until Connect succeeds or the socket-based constructor is used; socketFlags is
            // ignored.
            if (fhyjm == null)
            {
                throw new InvalidOperationException("Connection must be open.");
            }
            return fhyjm.unvnw(buffer, offset, count);
        }

        /// <summary>
        /// Receives data from the underlying socket.
        /// </summary>
        /// <param name="buffer">Byte array which contains the received data.</param>
        /// <param name="offset">Offset where the data received begins.</param>
        /// <param name="count">Specifies how many bytes should be read from the connection.</param>
        /// <param name="socketFlags">Currently unused.</param>
        /// <returns>The number of bytes received.</returns>
        public int Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
        {
            // Same precondition as Send; socketFlags is ignored.
            if (fhyjm == null)
            {
                throw new InvalidOperationException("Connection must be open.");
            }
            return fhyjm.xrghd(buffer, offset, count);
        }

        /// <summary>
        /// Disables sends and receives on the connection.
        /// </summary>
        /// <param name="how">Currently unused.</param>
        public void Shutdown(SocketShutdown how)
        {
            // Does nothing when never connected; how is ignored.
            if (fhyjm != null)
            {
                fhyjm.lvfpb();
            }
        }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Close()
        {
            // Does nothing when never connected, so calling Close or Dispose twice before
            // connecting is harmless.
            if (fhyjm != null)
            {
                fhyjm.edzrh();
            }
        }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Dispose()
        {
            // Dispose and Close have the same effect.
            Close();
        }
    }
}
