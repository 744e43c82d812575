/*
 * Static front end for Windows service management. Every entry point first checks the
 * SkipServiceControl runtime flag and, when it is set, reports success without touching the
 * system. Start, stop and restart hand a controller action to the base ExecuteAsync. Create/update
 * and delete go through Win32ServiceManager and turn Win32 error codes into log messages before
 * rethrowing.
 */
using DasMulli.Win32.ServiceUtils;
using System.ComponentModel;
using System.Threading.Tasks;
using Rebex.SftpServer.Service;
using Serilog;
using Rebex.SftpServer;
using static Rebex.SftpServer.Helpers.Errors;

namespace qgyzs;

public class ServiceControl : ServiceControlBase
{
  /// <summary>
  /// Win32 error codes compared against Win32Exception.NativeErrorCode: access denied and no such
  /// service.
  /// </summary>
  private const int ErrorAccessDenied = 5;
  private const int ErrorServiceDoesNotExist = 1060;

  private ServiceControl()
  {
  }

  public static void CreateOrUpdate(ServiceDefinition definition)
  {
    if (RuntimeFlags.IsSet(RuntimeFlag.SkipServiceControl)) return;

    try
    {
      new Win32ServiceManager(null, null).CreateOrUpdateService(definition, false);
    }
    catch (Win32Exception ex)
    {
      // Access denied gets its own message telling the user to run elevated, and every failure is
      // rethrown after logging.
      if (ex.NativeErrorCode == ErrorAccessDenied)
        Log.Error(ex, "Unable to create or update service - access is denied. Run the command as an Administrator.");
      else
        Log.Error(ex, "Unable to create or update service: {Error}", ex.Message);
      throw;
    }
  }

  public static Task<ServiceActionResult> RestartAsync(string name)
  {
    // With control skipped, the returned result still claims Started so callers take the success
    // path.
    if (RuntimeFlags.IsSet(RuntimeFlag.SkipServiceControl)) return Task.FromResult(ServiceActionResult.Ok(ServiceStatus.Started));
    return ExecuteAsync(name, wc => wc.RestartAsync());
  }

  public static Task<ServiceActionResult> StartAsync(string name)
  {
    if (RuntimeFlags.IsSet(RuntimeFlag.SkipServiceControl)) return Task.FromResult(ServiceActionResult.Ok(ServiceStatus.Started));
    return ExecuteAsync(name, wc => wc.StartAsync());
  }

  public static Task<ServiceActionResult> StopAsync(string name)
  {
    // Stop's skipped result reports Stopped rather than Started, matching what a real stop would
    // return.
    if (RuntimeFlags.IsSet(RuntimeFlag.SkipServiceControl)) return Task.FromResult(ServiceActionResult.Ok(ServiceStatus.Stopped));
    return ExecuteAsync(name, wc => wc.StopAsync());
  }

  public static bool Delete(string name)
  {
    if (RuntimeFlags.IsSet(RuntimeFlag.SkipServiceControl)) return true;

    try
    {
      new Win32ServiceManager(null, null).DeleteService(name);
      Log.Information("Uninstalled service {Service}", name);
      return true;
    }
    catch (Win32Exception ex)
    {
      UsageError(ex);
      // Only a missing service is treated as a normal outcome. Access denied and all other codes
      // are logged and rethrown.
      switch (ex.NativeErrorCode)
      {
        case ErrorAccessDenied:
          Log.Error("Unable to uninstall service - access is denied. Run the command as an Administrator.");
          throw;
        case ErrorServiceDoesNotExist:
          // Returning false instead of throwing lets callers try several names and learn whether
          // any of them existed.
          return false;
        default:
          Log.Error("Unable to uninstall service: {Error}", ex.Message);
          throw;
      }
    }
  }
}
