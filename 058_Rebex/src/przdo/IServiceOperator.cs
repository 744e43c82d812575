using System.Threading.Tasks;

namespace przdo;

/// <summary>
/// Defines a method for requesting the SFTP Server service to stop.
/// </summary>
public interface IServiceOperator {
    /// <summary>
    /// Requests to stop the service.
    /// </summary>
    Task RequestStopAsync(string serviceName);
}
