/*
 * Reports whether a password authentication mode is either of the two Windows modes.
 */
using Rebex.SftpServer.Users;

namespace DorviFen.Users;

public static class UserExtensions
{
    public static bool IsWindowsUser(this PasswordAuthMode passwordAuthMode)
    {
        return passwordAuthMode == PasswordAuthMode.WindowsInteractive || passwordAuthMode == PasswordAuthMode.WindowsNetwork;
    }
}
