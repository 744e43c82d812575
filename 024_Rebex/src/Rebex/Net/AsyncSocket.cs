/*
 * Wraps the socket's asynchronous send and receive calls as static helpers that always pass no
 * socket flags, and each Begin call is paired with the matching End call on the same socket to get
 * the transferred byte count.
 */
using System;
using System.Net.Sockets;

namespace Rebex.Net
{
    internal class AsyncSocket
    {
        public static IAsyncResult BeginSend(Socket socket, byte[] buffer, int offset, int size, AsyncCallback callback, Object state)
        {
            return socket.BeginSend(buffer, offset, size, SocketFlags.None, callback, state);
        }

        public static IAsyncResult BeginReceive(Socket socket, byte[] buffer, int offset, int size, AsyncCallback callback, Object state)
        {
            return socket.BeginReceive(buffer, offset, size, SocketFlags.None, callback, state);
        }

        public static int EndSend(Socket socket, IAsyncResult asyncResult)
        {
            return socket.EndSend(asyncResult);
        }

        /// <summary>
        /// Returns the number of bytes received, where zero means the remote side has closed the
        /// connection.
        /// </summary>
        public static int EndReceive(Socket socket, IAsyncResult asyncResult)
        {
            return socket.EndReceive(asyncResult);
        }
    }
}
