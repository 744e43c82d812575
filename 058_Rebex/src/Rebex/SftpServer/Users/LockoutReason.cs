/*
 * Why an account is locked: set by hand, or after too many failed logins.
 */
using System.Reflection;

namespace Rebex.SftpServer.Users;

[Obfuscation]
public enum LockoutReason
{
    Manual = 0,
    TooManyFailedLogins = 1,
}
