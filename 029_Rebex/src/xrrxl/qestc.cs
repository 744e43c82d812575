/*
 * Delegate producing a cjuoy for a remote EndPoint, taking a CancellationToken.
 */
namespace xrrxl {
    using System.Net;
    using System.Threading;

    internal delegate cjuoy qestc(
                EndPoint remoteEndPoint,
                CancellationToken ct);
}
