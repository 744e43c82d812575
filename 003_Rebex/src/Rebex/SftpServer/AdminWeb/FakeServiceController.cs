/*
 * Stands in for a service controller by keeping a status in memory, starting at Stopped. Each
 * action only sets that status, completes synchronously and always reports success with the new
 * status, without touching any real service.
 */
using System.ServiceProcess;
using System.Threading.Tasks;
using Rebex.SftpServer.Service;

namespace Rebex.SftpServer.AdminWeb {
	public class FakeServiceController : IServiceController, System.IDisposable {
		private ServiceStatus status;

		public FakeServiceController() {
			this.status = ServiceStatus.Stopped;
		}

		void System.IDisposable.Dispose() {
		}

		public ServiceStatus GetStatus() {
			return this.status;
		}

		public Task<ServiceActionResult> StartAsync() {
			// Start sets the status Running and reports success.
			this.status = ServiceStatus.Running;
			return Task.FromResult(ServiceActionResult.Ok(this.status));
		}

		public Task<ServiceActionResult> StopAsync() {
			// Sets Stopped and reports success even when the status was already Stopped.
			this.status = ServiceStatus.Stopped;
			return Task.FromResult(ServiceActionResult.Ok(this.status));
		}

		public Task<ServiceActionResult> RestartAsync() {
			// Restart sets Running.
			this.status = ServiceStatus.Running;
			return Task.FromResult(ServiceActionResult.Ok(this.status));
		}
	}
}
