/*
 * Proxy progress stages; Idle is zero and the default.
 */
using xaaom;

namespace xaaom
{
	internal enum ProxyStage
	{
		Idle,
		Connecting,
		Negotiating,
		Connected,
	}
}
