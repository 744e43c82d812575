/*
 * Groups name resolution and listening helpers: service and address lookup, a backlog query,
 * listen and accept, and an object for logging. ResolveService also sets serviceName through an
 * out parameter.
 */
namespace ccwsx
{
	using System.Net;
	using System.Net.Sockets;
	using Rebex.Net;

	internal interface INameResolver
	{
		object GetLogInfo();
		IServiceRecord ResolveService(string hostname, string protocol, out string serviceName);
		bool IsAddressSupported(string address, int addressFamily);
		bool TryGetBacklog(Socket listener, out int size);
		void Listen(EndPoint localEP, int backlog);
		yjhes Accept(Socket listener, int size);
		sermo<ydqds<fbrvb, IServiceRecord>> Resolve(string targetPeer, int addressFamily);
	}
}
