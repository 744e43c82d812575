/*
 * Creates a session handler from a logger, a context and settings.
 */
using Serilog;

namespace zalbenor;

public interface ISessionHandlerFactory
{
    SessionHandler Create(ILogger logger, SessionContext context, SessionSettings settings);
}
