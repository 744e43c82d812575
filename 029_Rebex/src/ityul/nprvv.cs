/*
 * A delegate that maps a remote EndPoint and a zrbod cancellation to a gdghn.
 */
using Rebex.Net;
using System.Net;

namespace ityul
{
    internal delegate gdghn nprvv(EndPoint remoteEndPoint, zrbod ct);
}
