/*
 * Starting a monitor with a worker command and settings returns a collector, and its Snapshot call
 * yields telemetry.
 */
namespace Rebex.SftpServer.ConsoleApp.Service
{
    using DasMulli.Win32.ServiceUtils;
    using Rebex.SftpServer.ConsoleApp.Cli;

    public interface IProcessMonitor
    {
        IMetricsCollector Start(StartWorkerCommand request, MonitorSettings settings);
    }

    public interface IMetricsCollector
    {
        TelemetrySnapshot Snapshot();
    }
}
