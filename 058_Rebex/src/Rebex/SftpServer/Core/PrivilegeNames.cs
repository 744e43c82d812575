/*
 * String constants for three privilege names: Tcb, IncreaseQuota and Impersonate.
 */
namespace Rebex.SftpServer.Core;

public static class PrivilegeNames
{
    public const string Tcb = "SeTcbPrivilege";
    public const string IncreaseQuota = "SeIncreaseQuotaPrivilege";
    public const string Impersonate = "SeImpersonatePrivilege";
}
