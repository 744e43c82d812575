/*
 * Finds the System.Net.Sockets.Socket behind a library ISocket. An oqgfq socket yields its laegi
 * marked as wrapped, and any other socket yields gfueo.mfrbu<Socket>() marked as not wrapped.
 */
using System;
using System.Net.Sockets;

namespace idwzl
{
    internal static class SocketExtensions
    {
        /// <summary>
        /// Gets the internal Socket instance.
        /// </summary>
        /// <param name="socket">The socket.</param>
        /// <returns>Information about the internal Socket instance.</returns>
        /// <exception cref="System.ArgumentNullException">socket is null</exception>
        public static InternalSocketInfo GetInternalSocket(this Rebex.Net.ISocket socket)
        {
            // A null socket throws ArgumentNullException instead of being reported as unwrapped.
            if (socket == null)
            {
                throw new ArgumentNullException("socket");
            }

            oqgfq rebexSocket = socket as oqgfq;
            if (rebexSocket != null)
            {
                return new InternalSocketInfo(true, rebexSocket.laegi);
            }
            // Any ISocket implementation other than oqgfq is reported as not wrapped.
            return new InternalSocketInfo(false, gfueo.mfrbu<Socket>());
        }

        /// <summary>
        /// Immutable pair returned by GetInternalSocket; both fields are set only by the
        /// constructor.
        /// </summary>
        internal struct InternalSocketInfo
        {
            [oasrs]
            private bool isWrapped;
            [oasrs]
            private kfstl<Socket> socket;

            public InternalSocketInfo(bool isWrapped, kfstl<Socket> socket)
            {
                this.isWrapped = isWrapped;
                this.socket = socket;
            }

            /// <summary>
            /// True only when the source socket was an oqgfq.
            /// </summary>
            public bool IsWrapped
            {
                get
                {
                    return this.isWrapped;
                }
            }

            /// <summary>
            /// The internal Socket instance. May be null.
            /// </summary>
            public kfstl<Socket> Socket
            {
                get
                {
                    return this.socket;
                }
            }            
        } //struct

    } //class
}
