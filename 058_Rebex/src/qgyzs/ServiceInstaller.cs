/*
 * Performs the command-line service lifecycle for a service definition plus an older service name
 * that must not remain installed. Each public operation first asks to elevate the process. Install
 * checks the old service, validates the start mode, resolves the account (SYSTEM by default) and
 * any password, writes the service through ServiceControl.CreateOrUpdate, grants file rights to
 * non-LocalSystem accounts and ensures an event source. Start, stop and restart block on
 * ServiceControl's tasks and turn failure into usage errors. Uninstall stops the service, then
 * deletes both the old and current names.
 */
using DasMulli.Win32.ServiceUtils;
using Rebex.CmdParse;
using Rebex.SftpServer.Cli;
using Rebex.SftpServer.Service;
using Rebex.SftpServer.Utilities;
using static Rebex.SftpServer.Helpers.Errors;
using Output = zalbenor.Output;
using AppPaths = mhtpo.AppPaths;
using ServiceAccount = przdo.ServiceAccount;
using Serilog;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;

namespace qgyzs;

public class ServiceInstaller
{
  private readonly IConsoleOutput console;

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly string oldServiceName;

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly ServiceDefinition serviceDefinition;

  /// <summary>
  /// All three arguments are required. A null argument fails here rather than later during an
  /// operation.
  /// </summary>
  public ServiceInstaller(ServiceDefinition sd, string oldName, IConsoleOutput cons)
  {
    serviceDefinition = sd ?? throw new ArgumentNullException(nameof(sd));
    oldServiceName = oldName ?? throw new ArgumentNullException(nameof(oldName));
    console = cons ?? throw new ArgumentNullException(nameof(cons));
  }

  public string OldServiceName => oldServiceName;

  public ServiceDefinition Definition => serviceDefinition;

  /// <summary>
  /// Adds an allow entry inherited by both files and subdirectories. AddAccessRule merges it with
  /// the existing ACL, which is then written back in full.
  /// </summary>
  private static void GrantPermissions(string path, SecurityIdentifier associatedUser, FileSystemRights permissions)
  {
    var directory = new DirectoryInfo(path);
    var direSec = directory.GetAccessControl();

    // Create a new FileSystemAccessRule that is being constructed with the user and that specific right. 
    var fileSystemModifyInherit =
        new FileSystemAccessRule(associatedUser, permissions,
            InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.None,
            AccessControlType.Allow);

    direSec.AddAccessRule(fileSystemModifyInherit);
    directory.SetAccessControl(direSec);
  }

  /// <summary>
  /// Three cases: option absent gives null, option with a value returns that value, and a bare
  /// option prompts twice and requires the entries to match.
  /// </summary>
  private string ReadPassword(OptionalArg<string> passwordOption)
  {
    if (!passwordOption.IsPresent) return null;
    if (passwordOption.HasValue) return passwordOption.ValueOrDefault;
    return qdhhk.ConsolePrompt.ReadNewPassword(false, "Enter password:", "Retype password:", "Passwords do not match!");
  }

  public void Install(SvcInstallCliOptionsBase options)
  {
    SystemUtils.ElevateWindowsProcessIfNeeded("--wait-for-keypress");

    // The old service name has to be uninstalled first, so two services never run side by side.
    if (ServiceExists(OldServiceName)) throw UserError(new InvalidOperationException("Old service was found - please uninstall the service first."));
    // The enums are compared by numeric value, so only automatic and manual (demand) starts pass.
    if (options.StartMode != (System.ServiceProcess.ServiceStartMode)ServiceStartType.AutoStart && options.StartMode != (System.ServiceProcess.ServiceStartMode)ServiceStartType.DemandStart)
      throw UsageError(new ArgumentException("Startup mode can be set only to automatic or manual. Other startup modes are not supported."));

    // A blank or whitespace-only user falls back to the SYSTEM account.
    var serviceUser = ServiceAccount.Parse(string.IsNullOrWhiteSpace(options.ServiceUser) ? "SYSTEM" : options.ServiceUser);
    // Built-in accounts need no password, so the user is not prompted for one.
    var password = serviceUser.IsBuiltIn ? null : ReadPassword(options.ServicePassword);

    // The password is supplied through a delegate, so the credentials read it only if they need
    // it.
    var credentials = serviceUser.GetServiceCredentials(Definition.ServiceName, () => password);

    Definition.Credentials = credentials;
    Definition.AutoStart = (options.StartMode == (System.ServiceProcess.ServiceStartMode)ServiceStartType.AutoStart);

    ConsStatus.Status(console, "Installing service", () => ServiceControl.CreateOrUpdate(Definition));
    // Only a non-LocalSystem account may lack rights, so the file checks and grants are skipped
    // for LocalSystem.
    if (credentials != Win32ServiceCredentials.LocalSystem)
    {
      // read and execute permissions for the service user
      EnsurePermissions(AppContext.BaseDirectory, FileSystemRights.ListDirectory | FileSystemRights.ReadExtendedAttributes | FileSystemRights.ExecuteFile | FileSystemRights.ReadAttributes | FileSystemRights.ReadPermissions | FileSystemRights.Synchronize);

      // full control for the service user
      EnsurePermissions(AppPaths.DataDirectory, FileSystemRights.FullControl);
    }

    Output.Screen.MarkupLine("Created or updated service [s]" + Definition.ServiceName + "[/]");
    var checker = new WindowsServiceInstallator(console);
    checker.EnsureEventSource();
    return;

    // HasFlag is true only if every requested bit is already effective. For example, if
    // ListDirectory and ReadAttributes are present but ExecuteFile is missing, the whole requested
    // set is granted again.
    void EnsurePermissions(string path, FileSystemRights perms)
    {
      // The SID comes from the resolved credentials' user name, not the raw option, so the SYSTEM
      // default is also covered.
      var win32User = ServiceAccount.Parse(credentials.UserName);
      var effective = garrito.AuthzAccessChecker.GetEffectiveFileSystemRights(win32User.Sid, path);
      Log.Debug("Effective perms for user {User:l} to {Path:l}: {Perms}", options.ServiceUser, path, effective);

      if (effective.HasFlag(perms))
      {
        return;
      }


      Log.Debug("Granting the following permissions for user {User:l} to path {Path:l}: {Perms}", options.ServiceUser, path, perms);
      GrantPermissions(path, win32User.Sid, perms);
    }
  }

  public void Restart()
  {
    SystemUtils.ElevateWindowsProcessIfNeeded("--wait-for-keypress");
    // Blocks on the task's Result. A false Success becomes a usage error so the command fails
    // visibly.
    if (!ServiceControl.RestartAsync(Definition.ServiceName).Result.Success) throw UsageError(new InvalidOperationException("Unable to restart service."));
  }

  public void Start()
  {
    SystemUtils.ElevateWindowsProcessIfNeeded("--wait-for-keypress");
    if (!ServiceControl.StartAsync(Definition.ServiceName).Result.Success) throw UsageError(new InvalidOperationException("Unable to start service."));
  }

  public void Stop()
  {
    SystemUtils.ElevateWindowsProcessIfNeeded("--wait-for-keypress");
    if (!ServiceControl.StopAsync(Definition.ServiceName).Result.Success) throw UsageError(new InvalidOperationException("Unable to stop service."));
  }

  public void Uninstall()
  {
    SystemUtils.ElevateWindowsProcessIfNeeded("--wait-for-keypress");
    // If stopping fails, Stop throws a usage error before any deletion is attempted.
    ConsStatus.Status(console, "Stopping service [s]" + Definition.ServiceName + "[/]", () => Stop());
    var deleted = ConsStatus.StatusPair(console, "Uninstalling service [s]" + Definition.ServiceName + "[/]", () =>
    {
      var sdeleted = ServiceControl.Delete(OldServiceName);
      var s2deleted = ServiceControl.Delete(Definition.ServiceName);

      // The non-short-circuit | makes both deletions run. The result is true if either name
      // existed.
      return sdeleted | s2deleted;
    });

    // The warning appears only when neither the old nor the current service name was found.
    if (!deleted)
      Output.Screen.WarningMarkup("Unable to uninstall service - service [s]" + Definition.ServiceName + "[/] does not exist.");
  }

  public bool Exists() => ServiceExists(Definition.ServiceName) || ServiceExists(OldServiceName);

  /// <summary>
  /// Scans all installed services and compares names without regard to case.
  /// </summary>
  private static bool ServiceExists(string name) => System.ServiceProcess.ServiceController.GetServices().Any(s => string.Equals(s.ServiceName, name, StringComparison.InvariantCultureIgnoreCase));

  public static void PrintStartFailureHints(string exe)
  {
    Output.Screen.WarningMarkup("Unable to start the service. Please check / try the following: ");
    // Lists the likely causes of a start failure: configuration errors, read access to the
    // binaries, full access to the data directory, and the log-on-as-service right.
    Output.Screen.InfoMarkup("- Try starting the server from the command line ([s]" + exe + "[/] to see if there are any errors in the configuration file.");
    Output.Screen.InfoMarkup("- Ensure the service user has read access to [s]" + AppContext.BaseDirectory + "[/]");
    Output.Screen.InfoMarkup("- Ensure the service user has full access to [s]" + AppPaths.DataDirectory + "[/]");
    Output.Screen.InfoMarkup("- Ensure the service user can logon as a service");
  }
}
