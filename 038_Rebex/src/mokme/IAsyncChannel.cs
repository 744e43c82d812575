/*
 * Declares an asynchronous channel that sends byte segments, shuts down and disposes.
 */
using System;
using System.Threading.Tasks;

namespace mokme;

interface IAsyncChannel : odixo, IDisposable, IAsyncDisposable
{
    Task<int> SendAsync(ArraySegment<byte> data);
    Task ShutdownAsync();
}
