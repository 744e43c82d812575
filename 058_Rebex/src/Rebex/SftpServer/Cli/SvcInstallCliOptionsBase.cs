// Written from its callers (qgyzs.ServiceInstaller.Install, ServiceInstallation.control.Install, the setup
// wizards that fill it) beside its siblings SvcStart/Stop/Restart/UninstallCliOptionsBase: no file declared it.
using System.ServiceProcess;
using Rebex.CmdParse;
using zalbenor;

namespace Rebex.SftpServer.Cli;

/// <summary>
/// Matches the two-word command "svc install". Index 1 places "install" after "svc".
/// </summary>
[SubCommand("svc")]
[SubCommand("install", Index = 1)]
public abstract class SvcInstallCliOptionsBase : VerbOptionsBase
{
    /// <summary>
    /// The account the service runs under; none means the system account.
    /// </summary>
    [Option("user")]
    public string ServiceUser { get; set; }

    /// <summary>
    /// Missing: no password; present without a value: asked for; with one: taken as it is.
    /// </summary>
    public OptionalArg<string> ServicePassword { get; set; }

    /// <summary>
    /// The command line's --password, which the parser takes as a plain string (it converts no OptionalArg).
    /// </summary>
    [Option("password")]
    public string Password
    {
        get => ServicePassword.ValueOrDefault;
        set => ServicePassword = OptionalArg<string>.FromArgument(value);
    }

    /// <summary>
    /// Only automatic and manual are accepted by the installers.
    /// </summary>
    [Option("start-mode")]
    public ServiceStartMode StartMode { get; set; } = ServiceStartMode.Automatic;
}
