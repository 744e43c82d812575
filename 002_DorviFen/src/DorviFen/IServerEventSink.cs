/*
 * Attaches to a host with options, but detaching takes a server instance instead.
 */
namespace DorviFen;

public interface IServerEventSink
{
    void Attach(
        ServerHost host,
        ServerOptions options
    );

    void Detach(ServerInstance instance);
}
