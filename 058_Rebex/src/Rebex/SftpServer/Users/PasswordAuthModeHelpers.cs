// Written from its callers (UserValidator): which password modes sign in with a Windows account's credentials.
namespace Rebex.SftpServer.Users;

public static class PasswordAuthModeHelpers
{
    /// <summary>
    /// True for the Windows modes, whose password is checked against the user's Windows account.
    /// </summary>
    public static bool IsCredentialsSpecified(PasswordAuthMode mode)
    {
        return mode == PasswordAuthMode.WindowsInteractive || mode == PasswordAuthMode.WindowsNetwork;
    }
}
