/*
 * Receiving counterpart of ghmev, disposable both synchronously and asynchronously.
 */
using System;
using System.Threading.Tasks;

namespace xaaom;

internal interface gdsmg : wvtvj, IDisposable, IAsyncDisposable
{
    Task<int> ReceiveAsync(ArraySegment<byte> data);
}
