// Written from its callers (ConsoleAppVerbHandler.HandleVerb, the svc verbs): routes them as the web admin's
// handler does (install, uninstall, restart, start, stop on one service installer).
using Rebex.SftpServer.Cli;
using KernelExtensions = DorviFen.KernelExtensions;
using ServiceInstaller = qgyzs.ServiceInstaller;

namespace Rebex.SftpServer.ConsoleApp;

public partial class ConsoleAppVerbHandler
{
    /// <summary>
    /// The cases match the base option types, so each derived svc option lands here. Windows-only: off
    /// Windows the installer's service calls refuse and say so (DasMulli.Win32.ServiceUtils, ServiceController).
    /// </summary>
    partial void HandleServiceVerb(VerbOptionsBase options, ref bool handled)
    {
        handled = true;
        switch (options)
        {
            case SvcInstallCliOptionsBase install:
                Service.Install(install);
                break;
            case SvcUninstallCliOptionsBase:
                Service.Uninstall();
                break;
            case SvcRestartCliOptionsBase:
                Service.Restart();
                break;
            case SvcStartCliOptionsBase:
                Service.Start();
                break;
            case SvcStopCliOptionsBase:
                Service.Stop();
                break;
            default:
                handled = false;
                break;
        }
    }

    /// <summary>
    /// Resolved only for a svc verb.
    /// </summary>
    private ServiceInstaller Service => KernelExtensions.Get<ServiceInstaller>(_kernel);
}
