/*
 * Lists the states a configuration file can be in: usable, absent, unparseable, or loaded with
 * errors.
 */
namespace Rebex.SftpServer.AdminWeb.Models
{
    public enum ConfigFileStatus
    {
        OK = 0,
        Missing = 1,
        Unparseable = 2,
        WithErrors = 3,
    }
}
