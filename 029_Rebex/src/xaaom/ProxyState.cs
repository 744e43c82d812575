/*
 * Proxy connection states numbered 0 to 4, with None as the default.
 */
using xaaom;

namespace xaaom
{
	internal enum ProxyState : int
	{
		None = 0,
		Connecting = 1,
		Authenticating = 2,
		Connected = 3,
		Failed = 4,
	}
}
