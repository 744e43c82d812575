/*
 * Holds the default login attempt count, 5, as its only member.
 */
namespace Rebex.SftpServer
{
    public enum LoginAttemptLimit
    {
        Default = 5,
    }
}
