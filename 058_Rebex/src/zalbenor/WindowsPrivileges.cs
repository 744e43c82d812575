/*
 * Windows privilege names as the operating system spells them, for privilege checks and
 * adjustments.
 */
namespace zalbenor;

public static class WindowsPrivileges
{
    public const string AssignPrimaryToken = "SeAssignPrimaryTokenPrivilege";
    public const string IncreaseQuota = "SeIncreaseQuotaPrivilege";
    public const string Impersonate = "SeImpersonatePrivilege";
}
