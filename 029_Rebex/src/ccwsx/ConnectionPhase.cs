/*
 * Lifecycle phases numbered in order, from Idle 0 through Closed 6.
 */
namespace ccwsx
{
	using Rebex.Net;
	using System.Net.Sockets;

	internal enum ConnectionPhase : int { Idle = 0, Resolving = 1, Connecting = 2, Handshaking = 3, Connected = 4, Closing = 5, Closed = 6 }
}
