/*
 * Port forwarding contract: it checks whether a host and port may be forwarded, opens sessions and
 * forwarders, listens on endpoints, and opens outbound targets asynchronously.
 */
namespace snsrg
{
using System.Net;
using System.Net.Sockets;

using Rebex.Net.Protocols.Ssh.Packets;

internal interface IPortForwardingHandler
{
object GetState();

bmmez OpenSession(string name, string argument, out string errorMessage);

bool IsForwardingAllowed(string host, int port);

bool TryGetPort(Socket socket, out int port);

void StartListening(EndPoint endPoint, int backlog);

zlbvi CreateForwarder(Socket socket, int port);

isnhw<kocvf<SSH_OPEN_RESULT, bmmez>> OpenAsync(string host, int port);
}
}
