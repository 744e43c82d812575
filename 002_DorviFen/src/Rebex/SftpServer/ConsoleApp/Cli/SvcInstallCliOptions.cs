// Written from its callers (InteractiveSetup, qdhhk/pvsne, brjca/PritemexServiceCommand, 001 ServiceConfigurationBase): no file declared it for this program.
using Rebex.SftpServer.Cli;

namespace Rebex.SftpServer.ConsoleApp.Cli;

/// <summary>
/// The "svc install" verb (its words come from the base): installs the server as a Windows service.
/// </summary>
public class SvcInstallCliOptions : SvcInstallCliOptionsBase
{
    public override string ManPageFileName => "dorvifen-svc-install";
}
