/*
 * Declares a stream-like channel with async send, receive and shutdown, plus both sync and async
 * disposal.
 */
using System;
using System.Threading.Tasks;

namespace rpolm
{
    internal interface ntfor : jrqeb, bnpic, IDisposable, IAsyncDisposable
    {
        Task hednx();
        /// <summary>
        /// The ArraySegment bounds the region used and the int result is a byte count.
        /// </summary>
        Task<int> ReceiveAsync(ArraySegment<byte> buffer);
        Task<int> SendAsync(ArraySegment<byte> buffer);
        Task ShutdownAsync();
        /// <summary>
        /// Wraps a Rebex TlsVersion in aihdw.
        /// </summary>
        Task<aihdw<Rebex.Net.TlsVersion>> ufsor();
        Task khggu();
    }
}
