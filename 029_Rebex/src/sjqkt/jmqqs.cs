/*
 * Delegate producing a kdftm for a remote endpoint, given a cancellation token.
 */
using System.Net;
using System.Threading;

namespace sjqkt;

internal delegate kdftm jmqqs(EndPoint remoteEndPoint, CancellationToken ct);
