/*
 * String constants holding the names of Windows account privileges.
 */
namespace Rebex.SftpServer
{
	public static class WindowsPrivileges
	{
		public const string Tcb = "SeTcbPrivilege";

		public const string IncreaseQuota = "SeIncreaseQuotaPrivilege";

		public const string Impersonate = "SeImpersonatePrivilege";
	}
}
