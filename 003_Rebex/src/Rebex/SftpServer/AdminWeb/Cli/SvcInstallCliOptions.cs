using Rebex.SftpServer.Cli;

namespace Rebex.SftpServer.AdminWeb.Cli;

public class SvcInstallCliOptions : SvcInstallCliOptionsBase
{
    /// <summary>
    /// Keep the dorvifenwa- prefix shared by every option set's manual page.
    /// </summary>
    public override string ManPageFileName => "dorvifenwa-svc-install";
}
