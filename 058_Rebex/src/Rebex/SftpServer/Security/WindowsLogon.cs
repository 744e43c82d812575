/*
 * Checks a Windows user's password through LogonUser, using an interactive or network logon type
 * chosen from the auth mode, and can hand the resulting access token to the caller.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace Rebex.SftpServer.Security;

public static class WindowsLogon
{
	private const int LOGON32_LOGON_INTERACTIVE = 2;

	private const int LOGON32_LOGON_NETWORK = 8;

	public static bool ValidateCredentials(WindowsUserPrincipal userPrincipal, string password, Rebex.SftpServer.Users.PasswordAuthMode mode)
	{
		// Only the yes/no answer is kept; any token is disposed at once.
		bool result = TryLogon(userPrincipal, password, mode, out SafeAccessTokenHandle? token);
		token?.Dispose();
		return result;
	}

	public static bool TryLogon(WindowsUserPrincipal userPrincipal, string? password, Rebex.SftpServer.Users.PasswordAuthMode mode, out SafeAccessTokenHandle? token)
	{
		int logonType = mode switch
		{
			Rebex.SftpServer.Users.PasswordAuthMode.WindowsInteractive => LOGON32_LOGON_INTERACTIVE, 
			Rebex.SftpServer.Users.PasswordAuthMode.WindowsNetwork => LOGON32_LOGON_NETWORK, 
			_ => throw new ArgumentException(
                $"Authentication mode {mode} is not supported"), 
		};
		if (!NativeMethods.Advapi32.LogonUser(userPrincipal.UserName, userPrincipal.Domain, password, logonType, 0, out var phToken))
		{
			NativeMethods.Win32Error error = (NativeMethods.Win32Error)Marshal.GetLastWin32Error();
			// Bad credentials and account restrictions give false; any other Win32 error is thrown
			// as a Win32Exception.
			switch (error)
			{
			case NativeMethods.Win32Error.ERROR_LOGON_FAILURE:
			case NativeMethods.Win32Error.ERROR_ACCOUNT_RESTRICTION:
				token = null;
				return false;
			default:
				throw new Win32Exception((int)error);
			}
		}
		// When the checked user is the process's own account, the new handle is closed and success
		// is reported with a null token, so a null token alone does not mean failure.
		if (System.Security.Principal.WindowsIdentity.GetCurrent().Name == userPrincipal.FullName)
		{
			NativeMethods.Kernel32.CloseHandle(phToken);
			token = null;
			return true;
		}
		token = new SafeAccessTokenHandle(phToken);
		return true;
	}
}
