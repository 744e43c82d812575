/*
 * Installs and controls a Windows service from command-line options. Install rejects a clashing
 * second service and any start mode other than automatic or manual. It then turns the account and
 * password into credentials on the shared ServiceDefinition, creates or updates the service,
 * grants folder rights when the account is not LocalSystem, and ensures an event source. Start,
 * Restart and Stop block on the async ServiceControllerHelper calls and throw when the result is
 * not a success. Install and each start or stop method first call mkabw.xottj.
 */
namespace Rebex.SftpServer.ServiceInstallation;

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceProcess;
using DasMulli.Win32.ServiceUtils;
using Rebex.CmdParse;
using Rebex.SftpServer.Cli;
using Serilog;

/// <summary>
/// Holds a service definition and a second service name, and IsInstalled and AnyServiceFound check
/// both of them.
/// </summary>
public class control
{
    private readonly kjzzx _information;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string _name;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly ServiceDefinition _definition;

    /// <exception cref="ArgumentNullException"/>
    public control(ServiceDefinition definition, string name, kjzzx information)
    {
        // A null argument throws here, so the members can use these fields without checks.
        _definition = definition ?? throw new ArgumentNullException(nameof(definition));
        _name = name ?? throw new ArgumentNullException(nameof(name));
        _information = information ?? throw new ArgumentNullException(nameof(information));
    }

    /// <summary>
    /// Gets the name of the second service that is checked next to the installed one.
    /// </summary>
    public string Name => _name;

    /// <summary>
    /// Gets information about the control service installation.
    /// </summary>
    public ServiceDefinition ServiceDefinition => _definition;

    /// <summary>
    /// Adds an allow rule for the SID to the directory's existing access list, and subfolders and
    /// files inherit it.
    /// </summary>
    private static void GrantDirectoryRights(string userSuppliedPath, SecurityIdentifier sid, FileSystemRights rights)
    {
        var directoryInfo = new DirectoryInfo(userSuppliedPath);
        DirectorySecurity directorySecurity = directoryInfo.GetAccessControl();

        var rule = new FileSystemAccessRule(
            sid, rights, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, propagationFlags: PropagationFlags.None,
            type: AccessControlType.Allow
        );
        directorySecurity.AddAccessRule(rule);

        // The change reaches the directory only here; before this call the rule exists only in the
        // in-memory security object.
        directoryInfo.SetAccessControl(directorySecurity);
    }

    /// <summary>
    /// Returns null when the option is missing and its value when one was given. In every other case it
    /// asks on the console.
    /// </summary>
    private string ResolveServicePassword(OptionalArg<string> servicePassword)
    {
        // With no option the result is null, with a value such as "secret" the result is "secret",
        // and with the option but no value the console prompt runs.
        return servicePassword.IsPresent == false
            ? null
            : servicePassword.HasValue
                ? servicePassword.ValueOrDefault
                : iydxp.roymf(false, "What is the password for the service account?", "", "");
    }

    public void Install(SvcInstallCliOptionsBase options)
    {
        mkabw.xottj("Service management is only supported on Windows.");

        // This checks the second name, not the definition's own service name, which CreateOrUpdate
        // may later update in place.
        if (ServiceExists(Name))
            throw kdagk.ihwei(new InvalidOperationException("A service with a conflicting name is already installed."));

        // Any other start mode, such as Disabled, is rejected before anything is written to the
        // system.
        if (options.StartMode != ServiceStartMode.Automatic && options.StartMode != ServiceStartMode.Manual)
            throw kdagk.qhjev(new ArgumentException("The start mode must be either automatic or manual."));

        // When arysy.rtmcb returns null, the account becomes LocalSystem.
        var userAccount = nbsga.jvkey(arysy.rtmcb(options.ServiceUser) ?? "LocalSystem");

        // When qbovu is true, no password is resolved, so the console prompt never appears.
        var servicePassword = userAccount.qbovu
            ? null
            : ResolveServicePassword(options.ServicePassword);

        // The password is passed as a delegate, so the account object decides whether to use it.
        var credentials = userAccount.dhvtl(_definition.ServiceName, () => servicePassword);

        // These assignments change the shared definition, so the ServiceDefinition property
        // returns these credentials and this start mode afterwards.
        _definition.Credentials = credentials;
        _definition.AutoStart = options.StartMode == ServiceStartMode.Automatic;

        // Create or update the Windows service.
        vhnub.zdzki(_information, "Installing service...", () => ServiceControllerHelper.CreateOrUpdate(ServiceDefinition));

        // When the account is LocalSystem, no directory rights are granted.
        if (credentials != Win32ServiceCredentials.LocalSystem)
        {
            GrantRights(tgstg.dcpeu,
                FileSystemRights.ListDirectory 
                | FileSystemRights.ReadExtendedAttributes 
                | FileSystemRights.ExecuteFile 
                | FileSystemRights.ReadAttributes 
                | FileSystemRights.ReadPermissions 
                | FileSystemRights.Synchronize
            );

            // The dcpeu folder gets only read, list and execute rights, while the inxjv folder
            // gets full control.
            GrantRights(tgstg.inxjv, FileSystemRights.FullControl);
        }

        hbicg.fcogt.rnyaw($"Service \"{_definition.ServiceName}\" installed successfully.");

        // If CreateOrUpdate throws, control never reaches this point, so the event source is
        // ensured only after a successful install.
        var installer = new EventSourceInstaller(_information);
        installer.EnsureEventSource();

        return;

        // This local function captures credentials and options from Install.
        void GrantRights(string userSuppliedPath, FileSystemRights rights)
        {
            var serviceAccount = nbsga.jvkey(credentials.UserName);
            var existingRightsForServiceAccount = xobaf.szxrv(serviceAccount.qccqb, userSuppliedPath);

            Log.Debug("Service user \"{User}\" has the following rights to the user supplied location \"{Directory}\": {Rights}",
                options.ServiceUser, userSuppliedPath, existingRightsForServiceAccount);

            // HasFlag requires every requested bit, so an account that has read rights but lacks
            // Synchronize still gets the grant.
            if (existingRightsForServiceAccount.HasFlag(rights))
                return;

            Log.Debug("Service user \"{User}\" needs rights to the user supplied location \"{Directory}\": {Rights}",
                options.ServiceUser, userSuppliedPath, rights);
            
            GrantDirectoryRights(userSuppliedPath, serviceAccount.qccqb, rights); 
        }
    }

    public void Start()
    {
        mkabw.xottj("Service management is only supported on Windows.");

        // Result blocks the calling thread until the task finishes, and a failure comes back
        // wrapped in an AggregateException.
        var result = ServiceControllerHelper.StartAsync(_definition.ServiceName).Result;

        if (result.Success)
            return;

        throw kdagk.qhjev(new InvalidOperationException("The service could not be started."));
    }

    public void Restart()
    {
        mkabw.xottj("Service management is only supported on Windows.");

        var result = ServiceControllerHelper.RestartAsync(_definition.ServiceName).Result;

        if (result.Success)
            return;

        throw kdagk.qhjev(new InvalidOperationException("The service could not be restarted."));
    }


    public void Stop()
    {
        mkabw.xottj("Service management is only supported on Windows.");

        var result = ServiceControllerHelper.StopAsync(_definition.ServiceName).Result;

        if (result.Success)
            return;

        throw kdagk.qhjev(new InvalidOperationException("The service could not be stopped."));
    }

    public void StopAndWait()
    {
        mkabw.xottj("Service management is only supported on Windows.");

        vhnub.dfpcq(_information, $"Stopping service '{_definition.ServiceName}'...", Stop);

        // AnyServiceFound is passed as a delegate, so zqsgk evaluates it rather than this method
        // evaluating it once.
        var completed = vhnub.zqsgk<bool>(_information, $"Waiting for service '{_definition.ServiceName}' to stop",
            AnyServiceFound, null);

        if (completed)
            return;

        hbicg.fcogt.xagkq($"Service '{_definition.ServiceName}' stopped.");
    }

    /// <summary>
    /// Checks if either of the services are installed.
    /// </summary>
    /// <returns></returns>
    public bool IsInstalled()
    {
        // Returns true when either the definition's service or the second name matches an
        // installed service.
        return ServiceExists(_definition.ServiceName) || ServiceExists(Name);
    }

    private static bool ServiceExists(string serviceName)
    {
        // GetServices lists every installed service on each call, and names match without regard
        // to case, so "Svc" equals "svc".
        var services = ServiceController.GetServices();

        return services.Any(x =>
            x.ServiceName.Equals(serviceName, StringComparison.InvariantCultureIgnoreCase)
        );
    }

    /// <summary>
    /// Prints instructions for manually removing all data associated with the service installation.
    /// </summary>
    public static void PrintManualRemovalInstructions(string serviceName)
    {
        hbicg.fcogt.avnpc("Manually remove all associated data with service installation:");
        hbicg.fcogt.rrtbw($@"sc.exe delete ""{serviceName}""");
        hbicg.fcogt.rrtbw($@"rd /s /q ""{tgstg.dcpeu}""");
        hbicg.fcogt.rrtbw($@"rd /s /q ""{tgstg.inxjv}""");
        hbicg.fcogt.rrtbw("Users other than the service account will have to manually remove the program directory because it requires administrator priveleges.");
    }

    private bool AnyServiceFound()
    {
        // The non-short-circuit | makes both lookups run every time.
        return ServiceControllerHelper.tyjjg(Name) | ServiceControllerHelper.tyjjg(_definition.ServiceName);
    }
}
