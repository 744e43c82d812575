using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace gnyis
{
    /// <summary>
    ///     Type of <see cref="ArraySegment{T}"/> ownership.
    /// </summary>
    internal enum BufferOwnership
    {
        /// <summary>
        ///     Ownership unknown or unspecified. The buffer should be used synchronously.
        /// </summary>
        Unknown = 0,
        /// <summary>
        ///     The buffer is owned and will continue to exist after asynchronous operation will complete.
        /// </summary>
        Owned = 1,
        /// <summary>
        ///     Special case of <see cref="Owned"/>. This type represents situation when ownership have to be
        ///     pinned until every possible operation performed with it will complete.
        /// </summary>
        Pinned = 2,
    }
}

namespace gnyis
{
    /// <summary>
    /// ReceiveAsync returns the number of bytes received.
    /// </summary>
    internal interface IReceiveChannel : fqlqz, IDisposable, IAsyncDisposable
    {
        Task<int> ReceiveAsync(ArraySegment<byte> data);
    }
}
