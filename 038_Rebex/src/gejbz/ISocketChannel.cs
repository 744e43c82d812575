/*
 * Extends aexic with sync and async disposal, an async segment send and ShutdownAsync.
 */
using System;
using System.Threading.Tasks;

namespace gejbz
{
    internal interface ISocketChannel : aexic, IDisposable, IAsyncDisposable
    {
        Task<int> SendAsync(ArraySegment<byte> data);

        Task ShutdownAsync();
    }
}
