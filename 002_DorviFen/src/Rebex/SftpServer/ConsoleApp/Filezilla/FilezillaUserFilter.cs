namespace Rebex.SftpServer.ConsoleApp.Filezilla
{
    using Rebex.SftpServer;
    using Rebex.SftpServer.Config.RuntimeConfig;
    using Rebex.SftpServer.Users;
}
