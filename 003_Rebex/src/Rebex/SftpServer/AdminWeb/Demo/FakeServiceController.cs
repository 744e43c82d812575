/*
 * Simulates service control by keeping the status in one field. The status starts as Running,
 * start and restart set Running, and stop sets Stopped. Every action finishes synchronously with
 * an Ok result that carries the new status.
 */
using System;
using System.Threading.Tasks;
using Rebex.SftpServer.Service;

namespace Rebex.SftpServer.AdminWeb.Demo
{
    /// <summary>Service controller that only simulates the service state.</summary>
    public class FakeServiceController : IServiceController, IDisposable
    {
        private ServiceStatus _status;

        public FakeServiceController() => _status = ServiceStatus.Running;

        /// <summary>
        /// Holds no resources, so disposing does nothing.
        /// </summary>
        void IDisposable.Dispose()
        {
        }

        public ServiceStatus GetStatus()
        {
            return _status;
        }

        public Task<ServiceActionResult> StartAsync()
        {
            _status = ServiceStatus.Running;
            return Task.FromResult(ServiceActionResult.Ok(_status));
        }

        /// <summary>
        /// Restarting from Stopped also ends in Running, the same as StartAsync.
        /// </summary>
        public Task<ServiceActionResult> RestartAsync()
        {
            _status = ServiceStatus.Running;
            return Task.FromResult(ServiceActionResult.Ok(_status));
        }

        public Task<ServiceActionResult> StopAsync()
        {
            _status = ServiceStatus.Stopped;
            return Task.FromResult(ServiceActionResult.Ok(_status));
        }
    }
}
