/*
 * Declares a child launcher that is started with service parameters and told of host shutdown,
 * plus a factory delegate that builds a launcher from a logger.
 */
using System.ServiceProcess;

namespace Rebex.SftpServer.ConsoleApp.Service
{
    public delegate IProcessLauncher ProcessLauncherFactory(Serilog.ILogger logger);

    public interface IChildProcessLauncher
    {
        void Start(StartParameters parameters);

        void InformHostShutdown(ServiceHostShutdown shutdown, ShutdownOptions options);
    }
}
