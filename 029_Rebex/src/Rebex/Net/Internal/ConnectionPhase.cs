/*
 * Marks a connection's phase: none, handshake, established or closed, with None as the zero
 * default.
 */
namespace Rebex.Net.Internal
{
	internal enum ConnectionPhase : int
	{
		None = 0,
		Handshake = 1,
		Established = 2,
		Closed = 3,
	}
}
