/*
 * Security authority enum with a single member, NtAuthority, whose value is 5.
 */
namespace Rebex.SftpServer.Core;

public enum SecurityAuthority
{
    NtAuthority = 5,
}
