/*
 * Controls one named Windows service through the framework's service controller. GetStatus maps
 * the platform's states onto a smaller status set. Start and stop are polling loops that read the
 * status, send a command when the state needs one, and wait until no transition is pending before
 * reading again. RestartAsync chains the stop loop and then the start loop. The underlying
 * controller is owned here and released by Dispose.
 */
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using Serilog;
using Rebex.SftpServer.Service;


namespace Rebex.SftpServer.Service
{
	using IServiceController = mhtpo.IServiceController;

	public partial class ServiceController : IServiceController, System.IDisposable
	{
		/// <summary>
		/// Created once in the constructor and reused for every status read and command.
		/// </summary>
		private readonly System.ServiceProcess.ServiceController m_serviceController;

		private readonly string m_serviceName;

		public ServiceController(string serviceName)
		{
			// A null name throws before the underlying controller is created.
			m_serviceName = serviceName ?? throw new System.ArgumentNullException(nameof(serviceName));
			m_serviceController = new System.ServiceProcess.ServiceController(serviceName);
		}

		public Rebex.SftpServer.Service.ServiceStatus GetStatus()
		{
			try
			{
				// Refresh is needed to update the current value when this function is called repeatedly from Wait.
				// Without it we'd always get the initial value.
				m_serviceController.Refresh();

				// Paused counts as Stopped and ContinuePending counts as Starting, so callers see
				// only four states. For example, a paused service makes StartAsync issue Start.
				switch (m_serviceController.Status)
				{
					case ServiceControllerStatus.ContinuePending:
					case ServiceControllerStatus.StartPending:
						return Rebex.SftpServer.Service.ServiceStatus.Starting;
						
					case ServiceControllerStatus.PausePending:
					case ServiceControllerStatus.StopPending:
						return Rebex.SftpServer.Service.ServiceStatus.Stopping;

					case ServiceControllerStatus.Paused:
					case ServiceControllerStatus.Stopped:
						return Rebex.SftpServer.Service.ServiceStatus.Stopped;

					case ServiceControllerStatus.Running:
						return Rebex.SftpServer.Service.ServiceStatus.Started;

					default:
						// Only InvalidOperationException is caught below, so this exception
						// reaches the caller.
						throw new System.ArgumentOutOfRangeException();
				}
			}
			catch (System.InvalidOperationException)
			{
				// The framework raises InvalidOperationException when the named service cannot be
				// queried, for example when it is not installed. That case is reported as a status
				// and does not throw.
				return Rebex.SftpServer.Service.ServiceStatus.NotFound;
			}
		}

		public void Dispose()
		{
			m_serviceController.Dispose();
		}

		/// <summary>
		/// Only the two pending states are unstable. Unknown and NotFound count as stable so a wait
		/// on them ends and the caller's switch can fail.
		/// </summary>
		private bool IsStable(Rebex.SftpServer.Service.ServiceStatus status)
		{
			switch (status)
			{
				case Rebex.SftpServer.Service.ServiceStatus.Unknown:
				case Rebex.SftpServer.Service.ServiceStatus.NotFound:
				case Rebex.SftpServer.Service.ServiceStatus.Stopped:
				case Rebex.SftpServer.Service.ServiceStatus.Started:
					return true;

				case Rebex.SftpServer.Service.ServiceStatus.Stopping:
				case Rebex.SftpServer.Service.ServiceStatus.Starting:
					return false;

				default:
					throw new System.ArgumentOutOfRangeException(nameof(status), status, null);
			}
		}

		public async Task<Rebex.SftpServer.Service.ServiceActionResult> RestartAsync()
		{
			// A stop that fails returns its own result, and no start is attempted.
			var result = await StopAsync().ConfigureAwait(false);

			if (!result.Success)
			{
				Log.Error("Failed to restart '{Service}'.", m_serviceName);
				return result;
			}

			return await StartAsync().ConfigureAwait(false);
		}

		public async Task<Rebex.SftpServer.Service.ServiceActionResult> StartAsync()
		{
			// Set once this call has seen Starting or sent Start. A later Stopped then means
			// something else stopped the service.
			var hasStarted = false;
			System.ComponentModel.Win32Exception exception;

			Rebex.SftpServer.Service.ServiceStatus status;
			while (true)
			{
				status = GetStatus();
				switch (status)
				{
					case Rebex.SftpServer.Service.ServiceStatus.Started:
						Log.Information("Waiting for '{Service}' to start: Successfully started.", m_serviceName);
						return Rebex.SftpServer.Service.ServiceActionResult.Ok(status);

					case Rebex.SftpServer.Service.ServiceStatus.Starting:
						hasStarted = true;
						Log.Information("Waiting for '{Service}' to start...", m_serviceName);
						break;

					// Trace: the first pass sees Stopped and sends Start, then waits. The next
					// pass sees Started and returns Ok. If it sees Stopped again instead, it
					// fails.
					case Rebex.SftpServer.Service.ServiceStatus.Stopped:
						if (hasStarted)
						{
							Log.Error("Although '{Service}' is in 'Stopped' state, the service was stopped by others. This indicates the race condition with other applications.", m_serviceName);
							return Rebex.SftpServer.Service.ServiceActionResult.Failed(status, "ModifiedByOtherProcess");
						}

						hasStarted = true;
						Log.Information("Waiting for '{Service}' to start...", m_serviceName);

						// When the command fails, the failure result carries the exception
						// together with the Stopped status.
						if (!TryExecuteService(m_serviceController => m_serviceController.Start(), out exception))
						{
							return Rebex.SftpServer.Service.ServiceActionResult.Failed(status, exception);
						}
						break;

					// No command is sent while stopping. After the wait the next pass sees Stopped
					// and sends Start.
					case Rebex.SftpServer.Service.ServiceStatus.Stopping:
						Log.Information("Waiting for '{Service}' to start: Stopping...", m_serviceName);
						break;

					// Reached for NotFound and Unknown, which end the operation with a failure.
					default:
						Log.Warning("{Service} is in an unknown state: {State}", m_serviceName, status);
						return Rebex.SftpServer.Service.ServiceActionResult.Failed(status, "Unexpected Service Status.");
				}

				exception = null;
				// Waits for a stable state, then the loop reads the status again. No cancellation
				// is passed, so this lasts as long as the service stays pending.
				await WaitStandbyState(CancellationToken.None).ConfigureAwait(false);
			}
		}

		public async Task<Rebex.SftpServer.Service.ServiceActionResult> StopAsync()
		{
			// Mirrors hasStarted. After this call sends Stop, seeing Started means another process
			// started the service.
			var hasStopped = false;
			System.ComponentModel.Win32Exception exception;

			Rebex.SftpServer.Service.ServiceStatus status;
			while (true)
			{
				status = GetStatus();
				switch (status)
				{
					// Stop is not sent during a start. The loop waits until Started, and then
					// sends Stop on the next pass.
					case Rebex.SftpServer.Service.ServiceStatus.Starting:
						Log.Information("Waiting for '{Service}' to stop: Trying to stop...", m_serviceName);
						break;

					case Rebex.SftpServer.Service.ServiceStatus.Started:
						if (hasStopped)
						{
							Log.Error("Although '{Service}' is in 'Started' state, the service was stated by others. Giving up stopping.", m_serviceName);
							return Rebex.SftpServer.Service.ServiceActionResult.Failed(status, "ModifiedByOtherProcess");
						}

						hasStopped = true;
						Log.Information("Waiting for '{Service}' to stop: Stopping...", m_serviceName);

						// Stop is sent at most once per call, and a failure returns its exception
						// with the Started status.
						if (!TryExecuteService(m_serviceController => m_serviceController.Stop(), out exception))
						{
							return Rebex.SftpServer.Service.ServiceActionResult.Failed(status, exception);
						}
						break;

					case Rebex.SftpServer.Service.ServiceStatus.Stopping:
						Log.Information("Waiting for '{Service}' to stop: Stopping...", m_serviceName);
						break;

					case Rebex.SftpServer.Service.ServiceStatus.Stopped:
						Log.Information("Waiting for '{Service}' to stop: Successfully stopped.", m_serviceName);
						return Rebex.SftpServer.Service.ServiceActionResult.Ok(status);

					// NotFound and Unknown end the stop with a failure, not a success.
					default:
						Log.Warning("{Service} is in an unknown state: {State}", m_serviceName, status);
						return Rebex.SftpServer.Service.ServiceActionResult.Failed(status, "Unexpected Service Status.");
				}

				exception = null;
				await WaitStandbyState(CancellationToken.None).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Checks cancellation before each read and during each 100 ms delay, so a cancelled token
		/// throws OperationCanceledException.
		/// </summary>
		private async Task WaitStandbyState(System.Threading.CancellationToken cancellationToken)
		{
			while (true)
			{
				cancellationToken.ThrowIfCancellationRequested();
				var status = GetStatus();
				if (IsStable(status))
				{
					break;
				}
				await Task.Delay(100, cancellationToken).ConfigureAwait(false);
			}
		}
	}
}
