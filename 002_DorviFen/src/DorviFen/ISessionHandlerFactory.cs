/*
 * Builds a session handler from server settings and one connection's context.
 */
namespace DorviFen;

public interface ISessionHandlerFactory
{
    ISessionHandler Create(
        ServerSettings settings,
        ConnectionContext context
    );
}
