/*
 * Adapts a NetworkSocket to IChannel by forwarding every call straight to the wrapped socket.
 */
using System.Net.Sockets;


namespace Rebex.Net
{
    class SocketChannel : IChannel
    {
        readonly NetworkSocket socket;

        public SocketChannel(NetworkSocket socket)
        {
            this.socket = socket;
        }

        public int Timeout
        {
            get { return this.socket.Timeout; }
            set { this.socket.Timeout = value; }
        }

        public void Close()
        {
            this.socket.Close();
        }

        /// <summary>
        /// Polls in read mode only, so a true result says nothing about whether a send could
        /// proceed.
        /// </summary>
        public bool Poll(int microSeconds)
        {
            return this.socket.Poll(microSeconds, SocketSelectMode.Read);
        }

        public int Receive(byte[] buffer, int offset, int count)
        {
            return this.socket.Receive(buffer, offset, count, SocketFlags.None);
        }

        public int Send(byte[] buffer, int offset, int count)
        {
            return this.socket.Send(buffer, offset, count, SocketFlags.None);
        }

        /// <summary>
        /// Returns the same wrapped instance, so closing it or changing its timeout also affects
        /// this channel.
        /// </summary>
        public NetworkSocket GetSocket()
        {
            return this.socket;
        }
    }
}
