using System;
using System.Threading.Tasks;

namespace Rebex.SftpServer.Service.Controllers
{
	/// <summary>
	/// Thin controller that performs actions on a single service.
	/// </summary>
	public interface IServiceController : IDisposable
	{
		/// <summary>
		/// Installs service.
		/// </summary>
		Task<ServiceActionResult> InstallAsync();

		/// <summary>
		/// Uninstalls service.
		/// </summary>
		Task<ServiceActionResult> UninstallAsync();

		/// <summary>
		/// Returns service status.
		/// </summary>
		ServiceStatus GetStatus();

		/// <summary>
		/// Starts service.
		/// </summary>
		Task<ServiceActionResult> StartAsync();
	}
}
