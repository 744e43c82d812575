/*
 * Sending counterpart of gdsmg that adds ShutdownAsync; disposable both synchronously and
 * asynchronously.
 */
using System;
using System.Threading.Tasks;

namespace xaaom;

internal interface ghmev : wvtvj, IDisposable, IAsyncDisposable
{
    Task<int> SendAsync(ArraySegment<byte> data);

    Task ShutdownAsync();
}
