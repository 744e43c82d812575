/*
 * Gives the service restart options their own manual page name and inherits everything else.
 */
using Rebex.SftpServer.Cli;

namespace Rebex.SftpServer.AdminWeb.Cli;

public class SvcRestartCliOptions : SvcRestartCliOptionsBase
{
    public override string ManPageFileName => "dorvifenwa-svc-restart";
}
