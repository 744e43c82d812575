using System.Threading.Tasks;

namespace przdo;

/// <summary>
/// Definition of a service implementation that provides actions for handling an SFTP Server service (unit).
/// </summary>
public interface IServiceActionProvider : System.IDisposable {
    /// <summary>
    /// Gets the status of the service.
    /// </summary>
    Rebex.SftpServer.Service.ServiceStatus GetStatus();

    /// <summary>
    /// Starts the SFTP Server service.
    /// </summary>
    Task<Rebex.SftpServer.Service.ServiceActionResult> StartAsync();

    /// <summary>
    /// Stops the SFTP Server service.
    /// </summary>
    Task<Rebex.SftpServer.Service.ServiceActionResult> StopAsync();

    /// <summary>
    /// Restarts the SFTP Server service.
    /// </summary>
    Task<Rebex.SftpServer.Service.ServiceActionResult> RestartAsync();
}
