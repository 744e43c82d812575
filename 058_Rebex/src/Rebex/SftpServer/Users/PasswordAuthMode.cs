/*
 * Where passwords are checked: locally (the default), or via Windows network or interactive logon.
 */
using System.Reflection;

namespace Rebex.SftpServer.Users;

[Obfuscation]
public enum PasswordAuthMode
{
    Local = 0,
    WindowsNetwork = 1,
    WindowsInteractive = 2,
}
