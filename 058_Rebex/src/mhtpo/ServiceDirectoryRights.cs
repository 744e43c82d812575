using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using DasMulli.Win32.ServiceUtils;
using Rebex.SftpServer;

namespace mhtpo;

/// <summary>
/// Written from its one caller, AppPaths.CheckRootDirectoryPermissions: which of the given rights the
/// service's account is allowed on a directory. No file declared it.
/// </summary>
public static class ServiceDirectoryRights
{
	/// <summary>
	/// Null when the rights can't be read: not on Windows, or the account has no SID.
	/// </summary>
	public static FileAccessRights? GetAllowedRights(ServiceDefinition svc, string path, FileAccessRights rights)
	{
		if (!OperatingSystem.IsWindows())
		{
			return null;
		}
		SecurityIdentifier sid;
		try
		{
			sid = (SecurityIdentifier)new NTAccount(svc.Credentials.UserName ?? "SYSTEM").Translate(typeof(SecurityIdentifier));
		}
		catch (IdentityNotMappedException)
		{
			return null;
		}
		FileSystemRights granted = 0;
		foreach (FileSystemAccessRule rule in new DirectoryInfo(path).GetAccessControl().GetAccessRules(true, true, typeof(SecurityIdentifier)))
		{
			if (rule.AccessControlType == AccessControlType.Allow && sid.Equals(rule.IdentityReference))
			{
				granted |= rule.FileSystemRights;
			}
		}
		FileAccessRights result = 0;
		if (rights.HasFlag(FileAccessRights.Read) && granted.HasFlag(FileSystemRights.Read))
		{
			result |= FileAccessRights.Read;
		}
		if (rights.HasFlag(FileAccessRights.Write) && granted.HasFlag(FileSystemRights.Write))
		{
			result |= FileAccessRights.Write;
		}
		if (rights.HasFlag(FileAccessRights.Delete) && granted.HasFlag(FileSystemRights.Delete))
		{
			result |= FileAccessRights.Delete;
		}
		return result;
	}
}
