/*
 * Checks a Windows account's password with LogonUser, using a network or interactive logon chosen
 * from PasswordAuthMode. TryLogon hands the resulting token to its caller, who then owns it.
 * CheckCredentials only wants the yes/no answer and disposes the token at once.
 */
namespace iwrdf;

#pragma warning disable SA1600

using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using static flfoe;

public static class WindowsLogon
{
	// https://docs.microsoft.com/en-us/windows/win32/api/winbase/nf-winbase-logonusera
	// https://docs.microsoft.com/en-us/windows/win32/secauthn/logon-types
	// https://docs.microsoft.com/en-us/windows/win32/secauthn/logon-process-actions

	private const int LogonInteractive = 2; // LOGON32_LOGON_INTERACTIVE
	private const int LogonNetwork = 8; // LOGON32_LOGON_NETWORK

	public static bool CheckCredentials(WindowsAccount user, string password, Rebex.SftpServer.Users.PasswordAuthMode authMode)
	{
		var result = TryLogon(user, password, authMode, out var token);
		token?.Dispose();
		return result;
	}

	public static bool TryLogon(WindowsAccount user, string password, Rebex.SftpServer.Users.PasswordAuthMode authMode, out Microsoft.Win32.SafeHandles.SafeAccessTokenHandle? token)
	{
		// Any other mode throws ArgumentException before LogonUser is called.
		var logonType = authMode switch
		{
			Rebex.SftpServer.Users.PasswordAuthMode.WindowsNetwork => LogonNetwork,
			Rebex.SftpServer.Users.PasswordAuthMode.WindowsInteractive => LogonInteractive,
			_ => throw new ArgumentException($"{global::ah.ax(201)}{authMode}{global::ah.ax(5872)}"),
		};
		if (!flfoe.xqimp.LogonUser(user.UserName, user.Domain, password, logonType, 0, out var tokenHandle))
		{
			// https://docs.microsoft.com/en-us/windows/win32/debug/system-error-codes
			var lastWin32Error = (qmieb)Marshal.GetLastWin32Error();
			switch (lastWin32Error)
			{
				case qmieb.bgagi:
				case qmieb.rtrdg:
					// Rejected credentials are an authentication failure, not an error.
					token = default;
					return false;

				default:
					// Any other failure is passed on to the caller.
					throw new System.ComponentModel.Win32Exception((int)lastWin32Error);
			}
		}

		// When the account is the one this process runs as, no separate token is kept.
		var currentUsername = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
		// String == is ordinal and case-sensitive, so the token is kept unless FullName matches
		// the process identity name exactly.
		var matches = currentUsername == user.FullName;
		if (matches)
		{
			// The raw handle is closed here, so callers must accept a true result with a null
			// token.
			flfoe.eadeg.CloseHandle(tokenHandle);
			token = default;
		}
		else
			token = new(tokenHandle);
		return true;
	}
}
