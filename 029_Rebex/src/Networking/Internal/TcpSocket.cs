/*
 * Adapts a NetworkSocket to ISocketChannel by passing the timeout, close, poll, receive and send
 * calls straight to the wrapped socket.
 */
namespace Networking.Internal
{
    internal class TcpSocket : ISocketChannel
    {
        private readonly NetworkSocket _socket;

        public TcpSocket(NetworkSocket socket)
        {
            _socket = socket;
        }

        public int Timeout
        {
            get
            {
                return _socket.Timeout;
            }
            set
            {
                _socket.Timeout = value;
            }
        }

        public void Close() => _socket.Close();

        /// <summary>
        /// Checks only for readability, waiting at most the given number of microseconds.
        /// </summary>
        public bool Poll(int microSeconds) => _socket.Poll(microSeconds, SocketPollMode.Read);

        public int Receive(byte[] buffer, int offset, int count)
        {
            return _socket.Receive(buffer, offset, count, System.Net.Sockets.SocketFlags.None);
        }

        public int Send(byte[] buffer, int offset, int count)
        {
            return _socket.Send(buffer, offset, count, System.Net.Sockets.SocketFlags.None);
        }

        /// <summary>
        /// Hands out the wrapped socket itself, so callers can act on it directly, outside this
        /// channel.
        /// </summary>
        public NetworkSocket GetSocket() => _socket;
    }
}
