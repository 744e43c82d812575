/*
 * Gives the service start options their own manual page name and inherits everything else.
 */
using Rebex.SftpServer.Cli;

namespace Rebex.SftpServer.AdminWeb.Cli;

public class SvcStartCliOptions : SvcStartCliOptionsBase
{
    public override string ManPageFileName => "dorvifenwa-svc-start";
}
