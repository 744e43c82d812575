// Written from its caller (RunCliOptions.StartupLogFileSetup), which no file declares: the base name of the
// admin's startup log when it runs in the console.
namespace Rebex.SftpServer.AdminWeb.Cli;

public static class Product
{
    public static class SftpServer
    {
        public const string STARTUPLOGFILENAME_CONSOLE = "dorvifenwa-startup-console";
    }
}
