/*
 * Names of the Windows privileges for assigning a primary token, increasing quotas and
 * impersonation.
 */
namespace Rebex.SftpServer.Cli;

public static class Privileges
{
	public const string AssignPrimaryToken = "SeAssignPrimaryTokenPrivilege";
	public const string IncreaseQuota = "SeIncreaseQuotaPrivilege";
	public const string Impersonate = "SeImpersonatePrivilege";
}
