/*
 * Creates a session handler from a logger, a session context and options.
 */
using Serilog;

namespace Rebex.SftpServer.Cli;
using ILogger = Serilog.ILogger;

public interface ISessionFactory
{
	SessionHandler Create(ILogger logger, SessionContext context, SessionOptions options);
}
