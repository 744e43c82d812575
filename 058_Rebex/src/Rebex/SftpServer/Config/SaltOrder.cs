/*
 * Whether a salt goes before or after the password; SaltThenPassword is the zero default.
 */
using System.Reflection;

namespace Rebex.SftpServer.Config;

[Obfuscation]
public enum SaltOrder
{
    SaltThenPassword = 0,
    PasswordThenSalt = 1,
}
