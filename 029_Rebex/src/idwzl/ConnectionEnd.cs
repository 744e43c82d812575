/*
 * Byte-sized marker for which side of a connection an endpoint is on: Server (0) or Client (1).
 */
using System.Net.Sockets;
using Rebex.Net;
using Rebex;

namespace idwzl
{
	internal enum ConnectionEnd : byte
	{

		Server,

		Client,
	}
}
