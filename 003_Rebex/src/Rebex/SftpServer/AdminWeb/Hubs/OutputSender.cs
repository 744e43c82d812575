// Written from their callers (Hubs/ServiceHub.cs; the client calls of the other generations' status hubs), which no
// file declares: what the status hub sends its clients, and the status of the SFTP server's service that it reports,
// read through the service controller that the server's svc verbs use (058's ServiceController). Where there is no
// service control manager (off Windows) the status is Unknown.
using System;
using System.Threading.Tasks;
using Rebex.SftpServer.AdminWeb.Services.Factories;
using Rebex.SftpServer.Service;

namespace Rebex.SftpServer.AdminWeb.Controllers.Api
{
	public interface IRTAppInfoHubClient
	{
		Task ReceiveServiceStatus(string status);

		Task ConfigurationChanged();
	}
}

namespace Rebex.SftpServer.AdminWeb.Hubs
{
	public class OutputSender
	{
		private readonly ICreateServiceController createServiceController;

		public OutputSender(ICreateServiceController createServiceController)
		{
			this.createServiceController = createServiceController ?? throw new ArgumentNullException(nameof(createServiceController));
		}

		/// <summary>
		/// The status of the SFTP server's service.
		/// </summary>
		public ServiceStatus ServiceStatus
		{
			get
			{
				try
				{
					using var controller = createServiceController(WindowsServices.ServerService.ServiceName);
					return controller.GetStatus();
				}
				catch (PlatformNotSupportedException)
				{
					return ServiceStatus.Unknown;
				}
			}
		}
	}
}
