using System;

namespace qqlck
{
    /// <summary>
    /// Represents a TCP session endpoint in TCP/IP interface.
    /// </summary>
    internal interface ITcpSession : IDisposable
    {
        /// <summary>
        /// Gets the remote endpoint of this session; its type is used as declared.
        /// </summary>
        rlnzd EndPoint { get; }

        /// <summary>
        /// Closes the session and returns its result value.
        /// </summary>
        fqcpf Close();

        /// <summary>
        /// Gets data received from the peer.
        /// </summary>
        ccyuh<byte> ReceivedData { get; }

        /// <summary>
        /// Gets data to be sent to the peer.
        /// </summary>
        ccyuh<byte> DataToSend { get; }
    }
}
