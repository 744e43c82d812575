/*
 * Delegate that takes a remote EndPoint and a CancellationToken and returns an lsyjz.
 */
using System.Net;
using System.Threading;
#nullable enable

namespace ntcst {
internal delegate 
lsyjz oggok 
(EndPoint remoteEndPoint, CancellationToken ct);

}
