/*
 * FTP security modes, numbered from 1, so default(FtpMode) is not a named member.
 */
using System.Reflection;

namespace Rebex.SftpServer.Config.RuntimeConfig;

[Obfuscation]
public enum FtpMode
{
    Explicit = 1,
    ExplicitTls = 2,
    ExplicitPlain = 3,
    Implicit = 4,
}
