/*
 * Flag set of file rights; All is -1, which sets every bit, so it contains every other member.
 */
using System;
using System.Reflection;

namespace Rebex.SftpServer;

[Obfuscation]
[Flags]
public enum FileAccessRights
{
    None = 0,
    All = -1,
    Read = 1,
    Write = 2,
    Delete = 4,
}
