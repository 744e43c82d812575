/*
 * SignalR hub that accepts only authenticated connections and sends the current service status, as
 * a string, to each client as it connects.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.SignalR;
using Rebex.SftpServer.AdminWeb.Controllers.Api;
using Rebex.SftpServer.Service;
using static Microsoft.AspNetCore.Http.StatusCodes;

namespace Rebex.SftpServer.AdminWeb.Hubs {
	[Authorize]
	public class ServiceHub : Hub<IRTAppInfoHubClient> {
		/// <summary>
		/// The sender's ServiceStatus is what clients receive as the service status.
		/// </summary>
		public readonly OutputSender sender;

		public ServiceHub(OutputSender sender) => this.sender = sender ?? throw new ArgumentNullException(nameof(sender));

		public override async Task OnConnectedAsync() {
			// Only the connecting caller receives the status; clients that are already connected
			// get nothing here.
			await Clients.Caller.ReceiveServiceStatus(sender.ServiceStatus.ToString()).ConfigureAwait(false);
		}
	}
}
