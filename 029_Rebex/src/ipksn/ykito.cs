using System.Net;
using System.Threading;
namespace ipksn {
/// <summary>
/// Connects a socket to a remote host asynchronously.
/// </summary>
/// <param name="remoteEndPoint">Endpoint to connect to.</param>
/// <param name="ct">Cancellation token.</param>
/// <returns>Connected socket as future result, endpoint must match.</returns>
internal delegate ayvlj SocketDraterior(EndPoint remoteEndPoint, CancellationToken ct);
}
