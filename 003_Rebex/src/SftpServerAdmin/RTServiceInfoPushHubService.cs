/*
 * Polls the service named in the constructor every two seconds on a background task and pushes its
 * status string to all hub clients when it changes. Status holds the last polled value. Dispose
 * disposes the service control and cancels the loop.
 */
using Microsoft.AspNetCore.SignalR;
using Rebex.SftpServer.AdminWeb.Controllers.Api;
using Rebex.SftpServer.Service;

namespace SftpServerAdmin;

public class RtServiceInfoPushHubService : IDisposable {
	private readonly Microsoft.AspNetCore.SignalR.IHubContext<RtAppInfoHub,
	    Rebex.SftpServer.AdminWeb.Controllers.Api.IRTAppInfoHubClient> hubContext;

	private readonly ServiceControl serviceControl;

	public ServiceStatus Status {
		get;
		private set;
	}

	private readonly CancellationTokenSource cancellation = new();

	public RtServiceInfoPushHubService(Microsoft.AspNetCore.SignalR.IHubContext<RtAppInfoHub,
	    Rebex.SftpServer.AdminWeb.Controllers.Api.IRTAppInfoHubClient> hub, ServiceControlFactory serviceControlFactory) {
		hubContext = hub ?? throw new ArgumentNullException(nameof(hub));
		serviceControl = serviceControlFactory("Rebex.SftpServer.Service");
		// The polling task is not awaited, so the constructor returns at once.
		_ = Task.Run(RunPolling);
	}

	private async Task PollStatusAsync(CancellationToken cancellationToken) {
		ServiceStatus previousStatus;

		while (!cancellationToken.IsCancellationRequested) {
			previousStatus = Status;
			Status = serviceControl.GetStatus();

			// The first poll compares against the default ServiceStatus, so a first status equal
			// to that default is not pushed.
			if (previousStatus != Status) {
				await hubContext.Clients.All.ReceiveServiceStatus(Status.ToString())
				    .ConfigureAwait(false);
			}

			// A cancelled delay throws, ending the loop during the wait rather than at the next
			// check.
			await Task.Delay(2000, cancellationToken).ConfigureAwait(false);
		}
	}

	public void Dispose() {
		serviceControl.Dispose();
		cancellation.Cancel();
	}

	private Task RunPolling() => PollStatusAsync(cancellation.Token);
}
