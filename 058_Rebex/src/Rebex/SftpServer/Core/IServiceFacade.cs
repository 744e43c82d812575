using System;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Rebex.SftpServer.Service;

namespace Rebex.SftpServer.Core
{
    /// <summary>
    /// Represents service control manager facade.
    /// </summary>
    [PublicAPI]
    public interface IServiceFacade : IDisposable
    {
        /// <summary>
        /// Gets result of query of service status.
        /// </summary>
        ServiceStatus GetStatus();

        /// <summary>
        /// Issues service start request and waits until the result of the request is available.
        /// </summary>
        /// <returns>Result of the start request, specific to ServiceController. When service is already running, or continues soon, the result is successful. In other cases, the result can be e.g. denied access.</returns>
        Task<ServiceActionResult> StartAsync();

        /// <summary>
        /// Issues service stop request and waits until the result of the request is available.
        /// </summary>
        /// <returns>Result of the stop request, specific to ServiceController. When service is already stopped, or stops soon, the result is successful. In other cases, the result can be e.g. denied access.</returns>
        Task<ServiceActionResult> StopAsync();

        /// <summary>
        /// Issues service stop request followed by a start request after the service transitions to a stopped state.
        /// </summary>
        /// <returns>Result of the start request, specific to ServiceController. When the service is already running, or continues soon, the result is successful. In other cases, the result can be e.g. denied access.</returns>
        Task<ServiceActionResult> RestartAsync();
    }
}
