/*
 * Adapts a wrapped socket to efkzj by forwarding timeout, close, poll, receive and send straight
 * to it, keeping no state of its own.
 */
using rhrog;
using System.Net.Sockets;

namespace rhrog
{
    internal class SocketChannel : efkzj
    {
        private readonly qiexs socket;

        public SocketChannel(qiexs innerSocket)
        {
            socket = innerSocket;
        }

        public int Timeout { get { return socket.Timeout; } set { socket.Timeout = value; } }

        public void Close()
        {
            socket.Close();
        }

        /// <summary>
        /// Passes microSeconds to Poll unchanged, always with the mode mkmxn.qihwk.
        /// </summary>
        public bool pydfr(int microSeconds)
        {
            return socket.Poll(microSeconds, mkmxn.qihwk);
        }

        public int pleuh(byte[] buffer, int offset, int count)
        {
            return socket.Receive(buffer, offset, count, System.Net.Sockets.SocketFlags.None);
        }

        public int jnxbi(byte[] buffer, int offset, int count)
        {
            return socket.Send(buffer, offset, count, System.Net.Sockets.SocketFlags.None);
        }

        /// <summary>
        /// Hands back the constructor's socket instance itself, shared with this channel.
        /// </summary>
        public qiexs gltib()
        {
            return socket;
        }
    }
}
