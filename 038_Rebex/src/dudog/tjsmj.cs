/*
 * Combines xqoat with sync and async disposal, and adds an awaitable receive into a byte segment.
 */
using System;
using System.Threading.Tasks;

namespace dudog {

    internal interface tjsmj : xqoat, IDisposable, IAsyncDisposable {
        Task<int> ReceiveAsync(ArraySegment<byte> data);
    }
}
