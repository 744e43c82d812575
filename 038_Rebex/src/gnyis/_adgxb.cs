using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace gnyis
{
    /// <summary>
    /// Interface corresponding to given socket provider
    /// </summary>
    internal interface ISocketChannel
    {
        /// <summary>
        /// Timeout used for operations
        /// </summary>
        int Timeout { get; set; }

        /// <summary>
        /// Takes a timeout and returns whether the socket is ready.
        /// </summary>
        bool Poll(int timeout);

        /// <summary>
        /// See (2) http://msdn.microsoft.com/en-us/library/system.net.sockets.socket.receive.aspx
        /// </summary>
        int Receive(byte[] buffer, int offset, int count);

        /// <summary>
        /// See http://msdn.microsoft.com/en-us/library/system.net.sockets.socket.send.aspx
        /// </summary>
        int Send(byte[] buffer, int offset, int count);

        /// <summary>
        /// See http://msdn.microsoft.com/en-us/library/system.net.sockets.socket.close.aspx
        /// </summary>
        void Close();

    }
}

namespace gnyis
{
    /// <summary>
    /// Not [Flags], and there is no 2. All = 15 covers bits 1 to 8.
    /// </summary>
    internal enum StatusKind
    {
        Unknown = 0,

        Ok = 1,

        Retry = 3,

        Failed = 4,

        Aborted = 5,

        TimedOut = 6,

        All = 15,
    }
}

namespace gnyis
{
    /// <summary>
    /// Both disposal paths are available. SendAsync returns the number of bytes sent.
    /// </summary>
    internal interface ISendChannel : fqlqz, IDisposable, IAsyncDisposable
    {
        Task<int> SendAsync(ArraySegment<byte> data);

        Task ShutdownAsync();
    }
}
