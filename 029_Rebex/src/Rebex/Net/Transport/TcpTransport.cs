/*
 * Adapts a TransportSocket to ITransport by forwarding each timeout, close, poll, receive and send
 * call to the socket given to the constructor, which is held for the object's whole lifetime.
 */
using System.Net.Sockets;

namespace Rebex.Net.Transport
{
    internal class TcpTransport : ITransport
    {
        private readonly TransportSocket socket;

        public int Timeout
        {
            get
            {
                return socket.Timeout;
            }
            set
            {
                socket.Timeout = value;
            }
        }

        public TcpTransport(TransportSocket socket)
        {
            this.socket = socket;
        }

        public void Close()
        {
            socket.Close();
        }

        /// <summary>
        /// Checks only for read readiness, waiting up to the given number of microseconds.
        /// </summary>
        public bool Poll(int microseconds)
        {
            return socket.Poll(microseconds, SocketSelectMode.SelectRead);
        }

        /// <summary>
        /// Returns whatever count the socket reports, which callers should not assume equals the
        /// requested count.
        /// </summary>
        public int Receive(byte[] buffer, int index, int count)
        {
            return socket.Receive(buffer, index, count, SocketFlags.None);
        }

        public int Send(byte[] buffer, int index, int count)
        {
            return socket.Send(buffer, index, count, SocketFlags.None);
        }

        /// <summary>
        /// Hands out the same wrapped socket, so anything done to it also affects this transport.
        /// </summary>
        public TransportSocket GetSocket()
        {
            return socket;
        }
    }
}
