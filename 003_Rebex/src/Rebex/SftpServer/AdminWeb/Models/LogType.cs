/*
 * Numbers the kinds of log, starting at 1 so that the default value 0 matches no member.
 */
namespace Rebex.SftpServer.AdminWeb.Models
{
    public enum LogType
    {
        Ssh = 1,
        WebAdmin = 2,
        Access = 3,
        SshStartup = 4,
        WebAdminStartup = 5,
    }
}
