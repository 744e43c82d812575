/*
 * Opens proxy connections, with the host optionally resolved locally, and creates proxy sessions
 * and tunnels.
 */
using System.Net;
using System.Threading.Tasks;

namespace Rebex.Net.Internal
{
	internal interface IProxyDraterior
	{
		Task<ProxyConnection> ConnectAsync(ProxyRequest request, bool resolveLocally);
		ProxySession CreateSession();
		ProxyTunnel CreateTunnel(ProxyRequest request, EndPoint endPoint, string host, string userName);
	}
}
