/*
 * True only for the two Windows password modes, interactive and network.
 */
using Rebex.SftpServer.Users;

namespace zalbenor;

public static class swbwg {
    public static bool zjrkm(this PasswordAuthMode mode) => mode is PasswordAuthMode.WindowsInteractive or PasswordAuthMode.WindowsNetwork;
}
