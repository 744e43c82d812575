/*
 * Exposes an ISocket and whether it is connected.
 */
using Rebex.Net;

namespace ccwsx
{
	internal interface ISocketOwner
	{
		bool IsConnected();
		ISocket Socket { get; }
	}
}
