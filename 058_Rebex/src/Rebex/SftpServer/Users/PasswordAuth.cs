/*
 * Checks a Windows account's password with LogonUser, using an interactive or network-cleartext
 * logon type picked from the auth mode. Authenticate returns false for a wrong password or a
 * restricted account, throws for other Win32 errors, and returns a token only when the account
 * differs from the process identity. ValidatePassword wraps it and disposes any token.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Microsoft.Win32.SafeHandles;

namespace Rebex.SftpServer.Users;

public static class PasswordAuth
{
	const int LOGON32_LOGON_INTERACTIVE = 2;
	const int LOGON32_LOGON_NETWORK_CLEARTEXT = 8;

	public static bool ValidatePassword(NTUser ntUser, string password, PasswordAuthMode passwordAuthMode)
	{
		var token = default(SafeAccessTokenHandle);
		try
		{
			return Authenticate(ntUser, password, passwordAuthMode, out token);
		}
		finally
		{
			token?.Dispose();
		}
	}

	public static bool Authenticate(NTUser ntUser, string password, PasswordAuthMode passwordAuthmode, out SafeAccessTokenHandle? token)
	{
		var logonType = passwordAuthmode switch
		{
			PasswordAuthMode.WindowsInteractive => LOGON32_LOGON_INTERACTIVE,
			PasswordAuthMode.WindowsNetwork => LOGON32_LOGON_NETWORK_CLEARTEXT,
			_ => throw new ArgumentException($"Impersonation must use either WindowsInteractive or WindowsNetwork, not {passwordAuthmode}."),
		};

		// Use the unmanaged LogonUser function to retrieve the user token.
		if (!NativeMethods.Advapi32.LogonUser(ntUser.UserName, ntUser.DomainName, password, logonType, (int)NativeMethods.Advapi32.LogonProvider.LOGON32_PROVIDER_DEFAULT, out var th))
		{
			// Read immediately after the failed call so that no later call replaces the last
			// error.
			var error = (NativeMethods.ErrorCodes)Marshal.GetLastWin32Error();
			switch (error)
			{
				// Both codes are ordinary rejections, so they yield false instead of an exception.
				case NativeMethods.ErrorCodes.ERROR_LOGON_FAILURE:
				case NativeMethods.ErrorCodes.ERROR_ACCOUNT_RESTRICTION:
				{
					token = null;
					return false;
				}
				default:
				{
					throw new Win32Exception((int)error);
				}
			}
		}

		// get the identity of the current process
		var wi = WindowsIdentity.GetCurrent();

		// test user
		if (wi.Name == ntUser.FullUserName)
		{ // no separate token is needed for the current user
			// No SafeAccessTokenHandle takes ownership here, so the raw handle is closed directly.
			NativeMethods.Kernel32.CloseHandle(th);

			token = null;
		}
		else
		{
			// The caller owns this handle and must dispose it.
			token = new SafeAccessTokenHandle(th);
		}

		return true;
	}
}
