/*
 * Declares delegate types through which network internals receive pluggable behavior. Credential
 * checks and proxy connects complete asynchronously as tasks, while projection, error filtering
 * and datagram connects return directly.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Rebex.Net.Internal
{
	internal delegate Task<bool> PasswordValidationCallback(string username, string password);

	internal delegate Task<ProxyConnection> ProxyConnectCallback(EndPoint targetEndPoint);

	internal delegate TResult Projection<TInput, TResult>(TInput input);

	internal delegate bool ErrorFilter(LogContext log, int sessionObjectId, Exception error);

	internal delegate DatagramConnection DatagramConnectCallback(EndPoint remoteEndPoint, CancellationToken ct);
}
