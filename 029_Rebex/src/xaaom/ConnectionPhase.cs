/*
 * Connection setup phases, numbered 0 to 5 in the listed order.
 */
using xaaom;

namespace xaaom
{
	internal enum ConnectionPhase : int
	{
		None = 0,
		Resolving = 1,
		Connecting = 2,
		ProxyNegotiation = 3,
		TlsNegotiation = 4,
		Connected = 5,
	}
}
