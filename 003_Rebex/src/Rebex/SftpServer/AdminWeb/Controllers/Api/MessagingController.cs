/*
 * SignalR hub that authorized clients connect to. On each connection it pushes the current service
 * status, as text taken from the injected sender, only to the client that just connected.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.SignalR;
using Rebex.SftpServer.Service;

namespace Rebex.SftpServer.AdminWeb.Controllers.Api
{
    /// <summary>Main hub for back-end to front-end communication.</summary>
    [Authorize]
    public class MessagingController : Hub<IRTAppInfoHubClient>
    {
        public readonly RTAppInfoSender Sender;

        /// <summary>
        /// A null sender is rejected here, so OnConnectedAsync can use it without a check.
        /// </summary>
        public MessagingController(RTAppInfoSender sender) => this.Sender = sender ?? throw new ArgumentNullException(nameof (sender));

        public override async Task OnConnectedAsync()
        {
            await this.Clients.Caller.ReceiveServiceStatus(this.Sender.ServiceStatus.ToString()).ConfigureAwait(false);
        }
    }
}
