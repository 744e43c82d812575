/*
 * Exposes two lists: one of IBasicSocket and one of System.Net.Sockets.Socket.
 */
using System.Net.Sockets;

namespace Rebex.Net.Internal
{
	internal interface ISocketCollection
	{
		ItemList<IBasicSocket> Sockets { get; }
		ItemList<Socket> SystemSockets { get; }
	}
}
