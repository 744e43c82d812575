/*
 * Exposes service install, uninstall and start actions as F# async computations that yield a
 * Result. ExecuteServiceActionAsync picks a ServiceManager call from the action's tag, awaits its
 * task, and maps the outcome either to Ok with the converted status or to an Error carrying the
 * message, the error code and the status. StatusAsync wraps an already known engine status in an
 * async without doing any other work.
 */
namespace qkgxu;

using System.Threading.Tasks;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using Rebex.DorviFen.WA.Shared;
using ServiceActionResult = Rebex.SftpServer.Service.ServiceActionResult;
using EngineServiceStatus = Rebex.SftpServer.Service.ServiceStatus;

/// Service action endpoint implementations.
[Microsoft.FSharp.Core.RequireQualifiedAccess]
public static class StatusApi {

    /// Execute a service action and return the result.
    public static FSharpAsync<FSharpResult<ServiceStatus, ServiceActionError>> ExecuteServiceActionAsync(ServiceManager manager, ServiceActionType action) {
        var builder = ExtraTopLevelOperators.DefaultAsyncBuilder;
        // Delay keeps the manager call from starting until the async is run, and each run starts a
        // fresh call.
        return builder.Delay(FSharpFunc<Unit, FSharpAsync<FSharpResult<ServiceStatus, ServiceActionError>>>.FromConverter(_ => {
            Task<ServiceActionResult> task;
            // The tag is matched inside the delayed body, so every tag other than uninstall or
            // start falls through to install.
            switch (action.Tag) {
                case (ServiceActionType.Tags.ServiceUninstall):
                    task = manager.UninstallAsync();
                    break;
                case (ServiceActionType.Tags.ServiceStart):
                    task = manager.StartAsync();
                    break;
                default: // ServiceActionType.ServiceInstall
                    task = manager.InstallAsync();
                    break;
            }
            // Both branches convert actionResult.Status, so a failed action still reports the
            // service's current state with the error.
            return builder.Bind(FSharpAsync.AwaitTask(task),
                FSharpFunc<ServiceActionResult, FSharpAsync<FSharpResult<ServiceStatus, ServiceActionError>>>.FromConverter(actionResult =>
                    actionResult.Success
                        ? builder.Return(FSharpResult<ServiceStatus, ServiceActionError>.NewOk(
                            ServiceApi.convertStatus(actionResult.Status)))
                        : builder.Return(FSharpResult<ServiceStatus, ServiceActionError>.NewError(
                            new ServiceActionError(actionResult.Error, actionResult.ErrorCode,
                                ServiceApi.convertStatus(actionResult.Status))))));
        }));
    }

    /// Wrap a known service status into an async result.
    public static FSharpAsync<EngineServiceStatus> StatusAsync(EngineServiceStatus status) {
        var builder = ExtraTopLevelOperators.DefaultAsyncBuilder;
        // Delay defers the Return until the async runs, but the status value itself was fixed when
        // this method was called.
        return builder.Delay(FSharpFunc<Unit, FSharpAsync<EngineServiceStatus>>.FromConverter(_ => builder.Return(status)));
    }
}
