namespace cybas;

using System.Net;
using System.Threading;

/// <summary>
/// Cancellable callback that connects to a remote endpoint and returns an mcxcp.
/// </summary>
internal delegate mcxcp ConnectCallback(EndPoint remoteEndPoint, CancellationToken ct);
