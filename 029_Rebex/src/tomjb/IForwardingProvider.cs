/*
 * Port-forwarding backend: it creates contexts and channels, with CreateChannel reporting an error
 * string through an out parameter, checks whether a host and port may be reached, binds and
 * accepts on sockets, and opens channels that return an SSH open result paired with the channel.
 */
namespace tomjb;

internal interface IForwardingProvider
{
    object CreateContext();
    IForwardedChannel CreateChannel(string host, string origin, out string error);
    bool CanConnect(string host, int port);
    bool TryGetPort(System.Net.Sockets.Socket socket, out int port);
    void Bind(System.Net.EndPoint endPoint, int backlog);
    xqsmh Accept(System.Net.Sockets.Socket socket, int timeout);
    System.Threading.Tasks.Task<aaqgi<Rebex.Net.Protocols.Ssh.Packets.SSH_OPEN_RESULT, IForwardedChannel>> OpenAsync(string host, int port);
}
