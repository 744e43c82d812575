/*
 * Delegate that yields a kaobw for a remote endpoint, taking a cancellation token.
 */
using System.Net;
using System.Threading;

namespace juqbu
{
    delegate kaobw jdzdt(EndPoint remoteEndPoint, CancellationToken ct);
}
