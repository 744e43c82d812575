/*
 * A delegate that builds a qfmtu for a remote endpoint.
 */
using System.Net;
using System.Threading;

namespace rpolm
{
    internal delegate qfmtu vanmf(EndPoint remoteEndPoint, CancellationToken ct);
}
