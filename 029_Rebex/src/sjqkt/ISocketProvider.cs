/*
 * Exposes a Rebex ISocket together with a parameterless liveness check, IsAlive.
 */
using Rebex.Net;

namespace sjqkt;

internal interface ISocketProvider
{
	bool IsAlive();

	ISocket Socket { get; }
}
