// Written from its caller (User.ValidateWinAccount): looks a Windows account up by name.
using System;
using System.Security.Principal;

namespace Rebex.SftpServer.Users;

/// <summary>
/// Looks up Windows accounts by name.
/// </summary>
public static class WindowsUserAccount
{
	/// <summary>
	/// Finds the account with the given name; false when no such account exists or the system has no Windows accounts.
	/// </summary>
	public static bool TryFind(string username, out SecurityIdentifier sid)
	{
		sid = null;
		if (!OperatingSystem.IsWindows() || string.IsNullOrEmpty(username))
			return false;

		try
		{
			sid = (SecurityIdentifier)new NTAccount(username).Translate(typeof(SecurityIdentifier));
			return true;
		}
		catch (IdentityNotMappedException)
		{
			return false;
		}
	}
}
