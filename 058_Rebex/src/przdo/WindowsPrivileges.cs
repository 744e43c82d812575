/*
 * String constants holding the standard names of three Windows privileges.
 */
namespace przdo;

public static class WindowsPrivileges {
    public const string Tcb = "SeTcbPrivilege";
    public const string IncreaseQuota = "SeIncreaseQuotaPrivilege";
    public const string Impersonate = "SeImpersonatePrivilege";
}
