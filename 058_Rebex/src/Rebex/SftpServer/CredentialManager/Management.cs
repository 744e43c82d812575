/*
 * Reports and changes the run state of one Windows service, identified by name. GetStatus first
 * asks ServiceIdentityResolver whether the service resolves to a known identity kind. It then
 * refreshes the shared ServiceController and maps its status onto ServiceStatus. StartAsync and
 * StopAsync loop over that status, issue their command at most once, and poll until the service
 * leaves its pending state. A flag in each method catches a service that settles back where it
 * began. RestartAsync chains the two. The extension class derives an account name and identity
 * from a ServiceDefinition.
 */
using ServiceController = System.ServiceProcess.ServiceController;
using System;
using System.Security.Principal;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using DasMulli.Win32.ServiceUtils;
using Rebex.SftpServer.Service;

namespace Rebex.SftpServer.CredentialManager;

/// <summary>
/// Manages the Windows service representing the SFTP Server service.
/// </summary>
public partial class ServiceApi : IServiceApi, IDisposable
{
    /// <summary>
    /// One controller is created per instance and reused by every status poll and command; Dispose
    /// releases it.
    /// </summary>
    private readonly ServiceController _controller;
    private readonly string _serviceName;


    /// <summary>
    /// Constructor
    /// </summary>
    public ServiceApi(string serviceName)
    {
        _serviceName = serviceName ?? throw new ArgumentNullException(nameof(serviceName));
        // Only the name is stored here; whether the service exists is decided later by GetStatus,
        // which reports NotFound instead of throwing.
        _controller = new ServiceController(serviceName);
    }


    /// <summary>
    /// Checks whether the service is installed.
    /// </summary>
    public bool IsInstalled()
    {
        // A resolver result of ServiceAccount, SystemAccount or NtServiceAccount counts as
        // installed.
        return ServiceIdentityResolver.Resolve(_serviceName) is ServiceAccount or SystemAccount or NtServiceAccount;
    }


    /// <summary>
    /// Gets the current status of the service.
    /// </summary>
    public ServiceStatus GetStatus()
    {
        try
        {
            // Returns NotFound before the controller is touched when the resolver yields none of
            // the three recognised identity kinds.
            while (!IsInstalled())
            {
                return ServiceStatus.NotFound;
            }

            while (true)
            {
                // ServiceController caches Status, so without this refresh repeated polls in the
                // wait loops would keep seeing the first value and never settle.
                _controller.Refresh();
                break;
            }

            var status = _controller.Status;
            // Paused counts as Stopped and ContinuePending as Starting, so the start and stop
            // loops treat pause states like their nearest run state. The default throw is not an
            // InvalidOperationException, so the catch below lets it through to the caller.
            return status switch
            {
                ServiceControllerStatus.Running => ServiceStatus.Started,
                ServiceControllerStatus.StartPending or ServiceControllerStatus.ContinuePending =>
                    ServiceStatus.Starting,
                ServiceControllerStatus.StopPending or ServiceControllerStatus.PausePending =>
                    ServiceStatus.Stopping,
                ServiceControllerStatus.Stopped or ServiceControllerStatus.Paused => ServiceStatus.Stopped,
                _ => throw new ArgumentOutOfRangeException()
            };
        }
        catch (InvalidOperationException)
        {
            // Reading Status throws InvalidOperationException when the service cannot be opened,
            // for example if it was removed after the install check; that case is reported as
            // NotFound.
            return ServiceStatus.NotFound;
        }
    }

    /// <summary>
    /// Releases the resources used by the <see cref="ServiceApi"/>.
    /// </summary>
    public void Dispose()
    {
        _controller.Dispose();
    }


    /// <summary>
    /// Checks whether the service's status is stable.
    /// </summary>
    private bool SatisfiesStopCondition(ServiceStatus status)
    {
        // Unknown and NotFound count as settled so that WaitForStableStatusAsync returns, letting
        // the caller's switch reject them, instead of polling forever.
        return status switch
        {
            ServiceStatus.Unknown or ServiceStatus.NotFound or ServiceStatus.Stopped or ServiceStatus.Started => true,
            ServiceStatus.Stopping or ServiceStatus.Starting => false,
            _ => throw new ArgumentOutOfRangeException(nameof(status), status, null)
        };
    }


    /// <summary>
    /// Restarts the service asynchronously by stopping and then starting it.
    /// </summary>
    public async Task<ServiceActionResult> RestartAsync()
    {
        var stopResult = await StopAsync().ConfigureAwait(false);
        // A failed stop result is returned unchanged, so no start is attempted on a service that
        // did not stop.
        if (!stopResult.Success)
        {
            AppLog.Logger.Error($"Service '{_serviceName}' initial status query failed.");
            return stopResult;
        }

        return await StartAsync().ConfigureAwait(false);
    }


    /// <summary>
    /// Starts the service asynchronously, waiting for it to reach a stable state (or stop responding).
    /// </summary>
    public async Task<ServiceActionResult> StartAsync()
    {
        var isStarting = false;
        while (true)
        {
            // Example: Stopped on the first pass issues Start and waits. On the next pass, Started
            // returns Ok, while Stopped again means the start failed.
            var status = GetStatus();
            switch (status)
            {
                case ServiceStatus.Started:
                    AppLog.Logger.Information($"Service '{_serviceName}' is already running.");
                    return ServiceActionResult.Ok(status);
                case ServiceStatus.Starting:
                    isStarting = true;
                    AppLog.Logger.Information($"Service '{_serviceName}' is starting.");
                    break;
                // isStarting is also set when the service was already Starting on entry, so a
                // later fall to Stopped is reported as a failed start rather than retried.
                case ServiceStatus.Stopped:
                    if (isStarting)
                    {
                        AppLog.Logger.Error($"Service '{_serviceName}' failed to start.");
                        return ServiceActionResult.Failed(status, "The service stopped unexpectedly.");
                    }

                    isStarting = true;
                    AppLog.Logger.Information($"Service '{_serviceName}' is starting.");
                    // If the command fails, the exception it reports through the out parameter
                    // becomes the failure result, carrying the status seen before the attempt.
                    if (!OperateOnExistingService(_ => _.Start()
                            , out var win32Exception))
                    {
                        return ServiceActionResult.Failed(status, win32Exception);
                    }

                    break;
                // A stopping service is left to finish; the next pass sees Stopped and then issues
                // Start.
                case ServiceStatus.Stopping:
                    AppLog.Logger.Information($"Service '{_serviceName}' is stopping.");
                    break;
                // NotFound and Unknown land here, so starting an uninstalled service fails without
                // issuing any command.
                default:
                    AppLog.Logger.Warning($"Service '{_serviceName}' is in an invalid state: {status}");
                    return ServiceActionResult.Failed(status, "Service is in an invalid state");
            }

            // CancellationToken.None means the wait ends only when the status leaves Starting or
            // Stopping; no timeout applies.
            await WaitForStableStatusAsync(CancellationToken.None).ConfigureAwait(false);
        }
    }


    /// <summary>
    /// Stops the service asynchronously, waiting for it to reach a stable state (or stop responding).
    /// </summary>
    public async Task<ServiceActionResult> StopAsync()
    {
        var isStopping = false;
        while (true)
        {
            var status = GetStatus();
            switch (status)
            {
                // A starting service is allowed to finish; the next pass sees Started and then
                // issues Stop.
                case ServiceStatus.Starting:
                    AppLog.Logger.Information($"Service '{_serviceName}' is starting.");
                    break;
                case ServiceStatus.Started:
                    // Seeing Started again after Stop was issued means the service came back up,
                    // which is reported as a failure.
                    if (isStopping)
                    {
                        AppLog.Logger.Error($"Service '{_serviceName}' failed to stop.");
                        return ServiceActionResult.Failed(status, "The service started unexpectedly.");
                    }

                    isStopping = true;
                    AppLog.Logger.Information($"Service '{_serviceName}' is stopping.");
                    if (!OperateOnExistingService(_ => _.Stop(),
                            out var win32Exception))
                    {
                        return ServiceActionResult.Failed(status, win32Exception);
                    }

                    break;
                case ServiceStatus.Stopping:
                    AppLog.Logger.Information($"Service '{_serviceName}' is stopping.");
                    break;
                case ServiceStatus.Stopped:
                    AppLog.Logger.Information($"Service '{_serviceName}' is stopped.");
                    return ServiceActionResult.Ok(status);
                default:
                    AppLog.Logger.Warning($"Service '{_serviceName}' is in an invalid state: {status}");
                    return ServiceActionResult.Failed(status, "Service is in an invalid state");
            }

            await WaitForStableStatusAsync(CancellationToken.None).ConfigureAwait(false);
        }
    }


    /// <summary>
    /// Waits for the service to reach a stable status.
    /// </summary>
    private async Task WaitForStableStatusAsync(CancellationToken ct)
    {
        while (true)
        {
            ct.ThrowIfCancellationRequested();
            var status = GetStatus();
            if (SatisfiesStopCondition(status)) break;
            // Polls every 100 ms; the token also cancels the delay itself.
            await Task.Delay(100, ct).ConfigureAwait(false);
        }
    }
}

/// <summary>
/// Extension methods for the <see cref="ServiceDefinition"/> class.
/// </summary>
public static class ServiceDefinitionExtensions
{
    /// <summary>
    /// Gets the account name associated with the service definition.
    /// </summary>
    public static string? GetAccountName(this ServiceDefinition myDefinition)
    {
        if (myDefinition is null) { throw new ArgumentNullException(nameof(myDefinition)); }

        // LocalSystem credentials are mapped to the name from KnownAccounts instead of being read
        // from the credential's user name.
        if (myDefinition.Credentials == Win32ServiceCredentials.LocalSystem)
            return KnownAccounts.GetLocalSystemName();
        // The return type allows null here, and GetIdentityInfo passes that value straight to
        // AccountIdentity.GetByName.
        return myDefinition.Credentials.UserName;
    }


    /// <summary>
    /// Gets the identity of the service definition.
    /// </summary>
    public static SecurityIdentifier GetIdentity(this ServiceDefinition myDefinition)
    {
        // There is no null check here because GetIdentityInfo performs it; calling this extension
        // on null still throws ArgumentNullException.
        return myDefinition.GetIdentityInfo().SecurityIdentifier;
    }


    /// <summary>
    /// Gets the identity information of the account associated with the service definition.
    /// </summary>
    public static AccountIdentity GetIdentityInfo(this ServiceDefinition myDefinition)
    {
        if (myDefinition is null) { throw new ArgumentNullException(nameof(myDefinition)); }

        return AccountIdentity.GetByName(myDefinition.GetAccountName());
    }
}
