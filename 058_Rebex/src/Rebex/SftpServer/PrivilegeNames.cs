namespace Rebex.SftpServer;

/// <summary>
/// Utils for Windows user's privileges
/// </summary>
public static class PrivilegeNames
{
	/// <summary>
	/// These strings must match the Windows privilege names exactly, because they are looked up by
	/// name.
	/// </summary>
	public const string SeTcbPrivilege = @"SeTcbPrivilege";
	public const string SeIncreaseQuotaPrivilege = @"SeIncreaseQuotaPrivilege";
	public const string SeImpersonatePrivilege = @"SeImpersonatePrivilege";
}
