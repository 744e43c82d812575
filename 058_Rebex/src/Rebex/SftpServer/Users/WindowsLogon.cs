/*
 * Checks a Windows account's password by calling LogonUser with the user and domain parts of an
 * IdentityInfo. The mode selects an interactive or a network logon. A logon-failure error yields
 * false, and any other error throws. TryAuthenticate returns the logon token unless the account is
 * the one the process already runs as.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

using Microsoft.Win32.SafeHandles;

// ReSharper disable InconsistentNaming

namespace Rebex.SftpServer.Users
{
	public static class WindowsLogon
	{
		// ReSharper disable MemberCanBePrivate.Local
		private const Int32 advapi32_LOGON32_LOGON_INTERACTIVE = 2;
		private const Int32 advapi32_LOGON32_LOGON_NETWORK = 8;
		/// <summary>
		/// This is the only error code reported as wrong credentials (false); every other failure
		/// code becomes a Win32Exception.
		/// </summary>
		private const Int32 kernel_ERROR_LOGON_FAILURE = 1326;
		// ReSharper restore MemberCanBePrivate.Local

		#region LogonUser

		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern Boolean CloseHandle(IntPtr hObject);

		[DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
		private static extern Int32 LogonUser(
			String        lpszUsername,
			String        lpszDomain,
			String        lpszPassword,
			Int32         dwLogonType,
			Int32         dwLogonProvider,
			out IntPtr phToken);

		public static Boolean Authenticate(IdentityInfo name,
			String password,
			PasswordAuthMode mode)
		{
			SafeAccessTokenHandle handle;
			var authenticated = TryAuthenticate(name, password, mode, out handle);
			// The handle may be null; disposing it closes the token, so only the result survives.
			using (handle)
				return authenticated;
		}

		public static Boolean TryAuthenticate(IdentityInfo name, String password,
			PasswordAuthMode mode, out SafeAccessTokenHandle handle)
		{
			Int32 @int;
			switch (mode)
			{
				case PasswordAuthMode.WindowsInteractive:
					@int = 2;
					break;
				case PasswordAuthMode.WindowsNetwork:
					@int = 8;
					break;
				default:
					throw new ArgumentException($"Unsupported authentication method: {mode}");
			}

			// Zero is the default logon provider value.
			const Int32 providerClassic = 0;

			IntPtr token;
			// LogonUser returns zero on failure; DomainName is null for names without a domain
			// part.
			if (LogonUser(name.UserName, name.DomainName, password, @int, providerClassic, out token) == 0)
			{
				var lastWin32Error = Marshal.GetLastWin32Error();
				if (lastWin32Error == kernel_ERROR_LOGON_FAILURE)
				{
					handle = null;
					return false;
				}

				throw new Win32Exception(lastWin32Error);
			}

			var current = WindowsIdentity.GetCurrent();
			// The comparison is case-sensitive, so names differing only in case still get a new
			// handle.
			if (current.Name == name.FullName)
			{
				// retain this thread's identity
				CloseHandle(token);
				handle = null;
				return true;
			}

			// The caller now owns the token and must dispose the handle.
			handle = new SafeAccessTokenHandle(token);
			return true;
		}

		#endregion
	}
}
