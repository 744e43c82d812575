/*
 * Gives access to an ISocket together with an IsAlive liveness check.
 */
using System.Net.Sockets;

namespace Rebex.Net
{
	internal interface ISocketProvider
	{
		bool IsAlive();

		ISocket Socket { get; }
	}
}
