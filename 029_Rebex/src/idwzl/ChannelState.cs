/*
 * Names the states a channel passes through, from creation to closing.
 */
using System.Net.Sockets;
using Rebex;

namespace idwzl
{
	internal enum ChannelState
	{

		Created,

		Opening,

		Open,

		Closed,
	}
}
