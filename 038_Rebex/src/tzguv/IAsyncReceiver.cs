/*
 * Receiver, disposable both synchronously and asynchronously, that fills an ArraySegment and shuts
 * down asynchronously.
 */
namespace tzguv;

using System;
using System.Threading.Tasks;

internal interface IAsyncReceiver : pqeps, IDisposable, IAsyncDisposable
{
    Task<int> ReceiveAsync(ArraySegment<byte> buffer);
    Task ShutdownAsync();
}
