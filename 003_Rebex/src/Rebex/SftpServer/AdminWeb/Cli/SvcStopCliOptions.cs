/*
 * Gives the service stop options their own manual page name and inherits everything else.
 */
using Rebex.SftpServer.Cli;

namespace Rebex.SftpServer.AdminWeb.Cli;

public class SvcStopCliOptions : SvcStopCliOptionsBase
{
    public override string ManPageFileName => "dorvifenwa-svc-stop";
}
