/*
 * Builds a server key store from zero or more paths, logging through the given Serilog logger.
 */
using Serilog;

namespace Rebex.SftpServer
{
    using ILogger = Serilog.ILogger;
    public interface IServerKeyStoreFactory
    {
        IServerKeyStore Load(ILogger logger, params string[] paths);
    }
}
