/*
 * Gives the certgen options their own manual page name and inherits everything else from
 * CertGenCliOptionsBase.
 */
using Rebex.SftpServer.Cli;

namespace Rebex.SftpServer.AdminWeb.Cli;

public class CertGenCliOptions : CertGenCliOptionsBase
{
    public override string ManPageFileName => "dorvifenwa-certgen";
}
