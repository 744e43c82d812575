/*
 * Gives access to a channel and a socket, each wrapped in bsokv.
 */
using System.Net.Sockets;

namespace ollck;

internal interface ISocketHolder
{
	bsokv<qvfav> Channel { get; }

	bsokv<Socket> Socket { get; }
}
