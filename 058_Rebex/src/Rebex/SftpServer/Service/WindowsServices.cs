using DasMulli.Win32.ServiceUtils;

namespace Rebex.SftpServer.Service;

/// <summary>
/// Provides Windows service definitions.
/// </summary>
public static class WindowsServices
{
    private static readonly ServiceDefinition Server;
    private static readonly ServiceDefinition AdminServer;

    static WindowsServices()
    {
        var appInfo = new RebexDorviFenPaths();

        // Only the executable path is quoted so paths with spaces stay one token; the arguments
        // that follow come from CreateCmdLine.
        Server = new ServiceDefinition(
            "RebexDorviFen",
            "\"" + appInfo.GeneralServicePath + "\" " + appInfo.CreateCmdLine(appInfo.GeneralServiceArguments, "run --run-as-service"))
        {
            DisplayName = "Rebex Pritemex SFTP Server",
            Description = "Rebex Pritemex SFTP Server"
        };

        // Same layout as the server service, but with a separate service name, so the two are
        // registered and controlled independently.
        AdminServer =
            new ServiceDefinition(
                "RebexDorviFenWA",
                "\"" + appInfo.WebAdminServicePath + "\" " + appInfo.CreateCmdLine(appInfo.WebAdminServiceArguments, "run --run-as-service"))
            {
                DisplayName = "Rebex Pritemex SFTP Server Web Administration",
                Description = "Rebex Pritemex SFTP Server Web Administration"
            };
    }


    /// <summary>
    /// Gets service definition for SFTP Server service.
    /// </summary>
    public static ServiceDefinition ServerService { get => WindowsServices.Server; }

    /// <summary>
    /// Gets service definition for SFTP Server Web Administration Service.
    /// </summary>
    public static ServiceDefinition AdminService { get => WindowsServices.AdminServer; }
}
