/*
 * Wraps one Windows service name to read its state and to stop, start or restart it by polling.
 * Each action loops: it reads GetStatus, issues at most one control command, waits through
 * WaitToStable until the status is no longer Starting or Stopping, and reads again. Start first
 * runs Stop and only moves on to StartNewInstance when that succeeds. Control errors caught by Run
 * are logged and returned as a failed ServiceActionResult instead of being thrown. A single
 * ServiceController is shared by every call and released by Dispose.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;
using System.ServiceProcess;
using DasMulli.Win32.ServiceUtils;

namespace Rebex.SftpServer.Service;

/// <summary>
/// Implements service registration and service control management.
/// </summary>
public class WindowsServiceController : IServiceController, IDisposable
{
    /// <summary>
    /// Used for every status read and control command; its Status value is cached, which is why
    /// GetStatus calls Refresh before reading it.
    /// </summary>
    private readonly ServiceController controller;
    private readonly string            name;

    /// <summary>
    /// Creates new instance of <see cref="WindowsServiceController"/>.
    /// </summary>
    /// <exception cref="ArgumentNullException">if <paramref name="serviceName"/> is <see langword="null"/>.</exception>
    public WindowsServiceController(string serviceName)
    {
        this.name       = serviceName ?? throw new ArgumentNullException(nameof(serviceName));
        // Constructing the controller does not check the name; a missing service surfaces later as
        // InvalidOperationException, which GetStatus turns into NotFound.
        this.controller = new ServiceController(serviceName);
    }


    /// <summary>
    /// Checks if registry contains this service.
    /// </summary>
    public bool Installed()
    {
        // True only when the value returned for this name is an IdentityServiceUser; any other
        // result counts as not installed.
        return Win32Api.QueryServiceStatus(this.name) is IdentityServiceUser;
    }


    /// <summary>
    /// Gets service status.
    /// </summary>
    public Service.ServiceStatus GetStatus()
    {
        try
        {
            if (!this.Installed())
            {
                return Service.ServiceStatus.NotFound;
            }

            // Without Refresh, a polling loop would keep seeing the status from the first read and
            // never leave a pending state.
            this.controller.Refresh();

            // Paused is reported as Stopped, and both pending pause and continue states fold into
            // Stopping and Starting. An unlisted value throws ArgumentOutOfRangeException, which
            // the catch below does not handle.
            return this.controller.Status switch
            {
                ServiceControllerStatus.Paused          => Service.ServiceStatus.Stopped,
                ServiceControllerStatus.Running         => Service.ServiceStatus.Started,
                ServiceControllerStatus.ContinuePending => Service.ServiceStatus.Starting,
                ServiceControllerStatus.PausePending    => Service.ServiceStatus.Stopping,
                ServiceControllerStatus.StartPending    => Service.ServiceStatus.Starting,
                ServiceControllerStatus.StopPending     => Service.ServiceStatus.Stopping,
                ServiceControllerStatus.Stopped         => Service.ServiceStatus.Stopped,
                _                                       => throw new ArgumentOutOfRangeException()
            };
        }
        catch (InvalidOperationException)
        {
            return Service.ServiceStatus.NotFound;
        }
    }


    /// <inheritdoc/>
    public void Dispose() => this.controller.Dispose();


    /// <summary>
    /// Stable means no transition is in progress: Unknown, NotFound, Stopped and Started end the
    /// wait, while Starting and Stopping keep WaitToStable polling.
    /// </summary>
    private bool IsStable(Service.ServiceStatus s)
    {
        return s switch
        {
            Service.ServiceStatus.Unknown or
                Service.ServiceStatus.NotFound or
                Service.ServiceStatus.Stopped or
                Service.ServiceStatus.Started
                => true,

            Service.ServiceStatus.Stopping or
                Service.ServiceStatus.Starting
                => false,

            _ => throw new ArgumentOutOfRangeException(nameof(s), s, null)
        };
    }


    /// <summary>
    /// Starts the service.
    /// </summary>
    public async Task<ServiceActionResult> Start()
    {
        // Stopping first makes Start a restart; a service that is not installed fails here, since
        // Stop treats NotFound as unexpected.
        var stopped = await this.Stop().ConfigureAwait(false);

        if (!stopped.Success)
        {
            Cons.Current.WriteErrorLine("Unable to restart service [s]" + this.name + "[/]");
            return stopped;
        }


        return await this.StartNewInstance().ConfigureAwait(false);
    }


    /// <summary>
    /// Start new instance of the service, if not already running or in a way.
    /// </summary>
    public async Task<ServiceActionResult> StartNewInstance()
    {
        // Set once a start has been issued or a Starting state has been seen, so a later Stopped
        // means the start did not take. Example: Stopped, start sent, wait, Stopped again returns
        // Failed "Unknown error".
        bool waited = false;
        while (true)
        {
            var status = GetStatus();

            switch (status)
            {
                case Service.ServiceStatus.Started:
                    Cons.Current.WriteInfoLine($"Service [s]{this.name}[/] is running");
                    return ServiceActionResult.Ok(status);

                case Service.ServiceStatus.Starting:
                    waited = true;
                    Cons.Current.WriteInfoLine($"Service [s]{this.name}[/] is starting");
                    break;

                case Service.ServiceStatus.Stopped:
                    if (waited)
                    {
                        Cons.Current.WriteErrorLine($"Attempt to start service [s]{this.name}[/] failed");

                        return ServiceActionResult.Failed(
                            status, "Unknown error");
                    }

                    waited = true;

                    Cons.Current.WriteInfoLine($"Service [s]{this.name}[/] is starting");

                    if (!Run(sc => sc.Start(), out var error))
                    {
                        return ServiceActionResult.Failed(status, error);
                    }

                    break;

                // Does not set waited, so once the stop finishes the next pass sees Stopped and
                // issues the start.
                case Service.ServiceStatus.Stopping:
                    Cons.Current.WriteInfoLine($"Waiting for [s]{this.name}[/] to stop before starting anew");

                    break;

                default:
                    Cons.Current.WriteWarningLine($"Unexpected status for server [s]{this.name}[/]: {status}");

                    return ServiceActionResult.Failed(status, "Unexpected status");
            }

            // With CancellationToken.None this waits with no time limit until the status leaves
            // Starting or Stopping.
            await this.WaitToStable(CancellationToken.None).ConfigureAwait(false);
        }
    }


    /// <summary>
    /// Stops the service.
    /// </summary>
    public async Task<ServiceActionResult> Stop()
    {
        bool waited = false;
        while (true)
        {
            var status = GetStatus();
            switch (status)
            {
                // Does not set waited: after startup finishes, the next pass sees Started and
                // sends the stop.
                case Service.ServiceStatus.Starting:
                    Cons.Current.WriteInfoLine($"Waiting for service [s]{this.name}[/] to start before stopping");

                    break;

                case Service.ServiceStatus.Started:
                    // A second Started after a stop was issued means the service ignored or
                    // reversed the stop.
                    if (waited)
                    {
                        Cons.Current.WriteErrorLine($"Attempt to stop service [s]{this.name}[/] failed");
                        return ServiceActionResult.Failed(status, "Unknown error");
                    }

                    waited = true;

                    Cons.Current.WriteInfoLine($"Service [s]{this.name}[/] is stopping");

                    if (!Run(sc => sc.Stop(), out var error))
                    {
                        return ServiceActionResult.Failed(status, error);
                    }

                    break;

                case Service.ServiceStatus.Stopping:
                    Cons.Current.WriteInfoLine($"Service [s]{this.name}[/] is stopping");

                    break;

                case Service.ServiceStatus.Stopped:
                    Cons.Current.WriteInfoLine($"Service [s]{this.name}[/] is stopped");
                    return ServiceActionResult.Ok(status);

                // NotFound and Unknown end here, so stopping a service that is not installed
                // reports failure.
                default:
                    Cons.Current.WriteWarningLine($"Unexpected status for server [s]{this.name}[/]: [s]{status}[/]");

                    return ServiceActionResult.Failed(status, "Unexpected status");
            }

            await this.WaitToStable(CancellationToken.None).ConfigureAwait(false);
        }
    }


    /// <summary>
    /// Only an InvalidOperationException wrapping a Win32Exception is converted into a false
    /// return; any other exception from the action propagates to the caller. NotNullWhen tells the
    /// compiler that error is set whenever false is returned.
    /// </summary>
    private bool Run(Action<ServiceController> action, [NotNullWhen(false)] out System.ComponentModel.Win32Exception? error)
    {
        try
        {
            action(this.controller);
            error = null;
            return true;
        }
        catch (InvalidOperationException e) when (e.InnerException is System.ComponentModel.Win32Exception w32e)
        {
            Cons.Current.WriteErrorLine("Unable to manage service [s]" + this.name + "[/]: " + w32e.Message.RemoveFinalDot());
            error = w32e;
            return false;
        }
    }


    /// <summary>
    /// Polls every 100 ms. Cancellation is checked before each read and also ends the delay,
    /// raising OperationCanceledException.
    /// </summary>
    private async Task WaitToStable(CancellationToken cancellation)
    {
        while (true)
        {
            cancellation.ThrowIfCancellationRequested();

            var status = this.GetStatus();

            if (this.IsStable(status))
            {
                return;
            }

            // wait 100 ms and retry
            await Task.Delay(100, cancellation).ConfigureAwait(false);
        }
    }
}
