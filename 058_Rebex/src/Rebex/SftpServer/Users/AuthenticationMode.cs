/*
 * Three-level setting for an authentication method: Disabled, Enabled, or Required, in rising
 * order.
 */
using System.Reflection;

namespace Rebex.SftpServer.Users;

[Obfuscation]
public enum AuthenticationMode
{
    Disabled = 0,
    Enabled = 1,
    Required = 2,
}
