/*
 * Gives the service uninstall options their own manual page name and inherits everything else.
 */
using Rebex.SftpServer.Cli;

namespace Rebex.SftpServer.AdminWeb.Cli;

public class SvcUninstallCliOptions : SvcUninstallCliOptionsBase
{
    public override string ManPageFileName => "dorvifenwa-svc-uninstall";
}
