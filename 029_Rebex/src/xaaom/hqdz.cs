/*
 * Delegate SocketDraterior: given a remote endpoint and a cancellation token, it returns an iqbxy.
 */
using System.Net;
using System.Threading;

using xaaom;

namespace xaaom
{
	internal delegate iqbxy SocketDraterior(EndPoint remoteEndPoint, CancellationToken ct);
}
