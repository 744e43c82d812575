using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Microsoft.Win32.SafeHandles;
using Rebex.SftpServer.Users;
using static System.Runtime.InteropServices.Marshal;
// ReSharper disable InconsistentNaming

namespace Rebex.SftpServer.Helpers
{
	/// <summary>
	/// Useful methods for authentication.
	/// </summary>
	public static class PasswordAuthHelper
	{
		/// <summary>
		/// Checks whether the password is valid.
		/// </summary>
		/// <param name="identity">The <see cref="WindowsIdentity"/> to validate to</param>
		/// <param name="password">Raw password to check</param>
		/// <param name="mode">The authentication mode.</param>
		public static bool IsValidPassword(Helpers.WindowsIdentity identity, string password,
			PasswordAuthMode mode)
		{
			var result = TryAuthenticate(identity, password, mode,
				out var token);
			// Only the logon result matters here; the token may be null when no handle was kept.
			if (token != null)
			{
				token.Dispose();
			}

			return result;
		}

		/// <summary>
		/// Tries to log on the user with the given password. On success, the access token of the user is returned,
		/// unless the caller already runs as that user.
		/// </summary>
		public static bool TryAuthenticate(Helpers.WindowsIdentity identity, string password,
			PasswordAuthMode mode, out SafeAccessTokenHandle? token)
		{
			int provider;
			switch (mode)
			{
				case PasswordAuthMode.WindowsNetwork:
					provider = LOGON32_LOGON_NETWORK;
					break;
				case PasswordAuthMode.WindowsInteractive:
					provider = LOGON32_LOGON_INTERACTIVE;
					break;
				default:
					throw new ArgumentException($"Unknown mode of password authentication: {mode}");
			}

			if (!NativeMethods.Advapi32.LogonUser(identity.Name,
				identity.Domain, password, provider,
				0, out var userHandle))
			{
				var error = GetLastWin32Error();
				switch ((NativeMethods.Error) error)
				{
					// These codes mean the password matched but cannot be used now, so they give
					// false instead of throwing.
					case NativeMethods.Error.ERROR_PASSWORD_MUST_CHANGE:
					case NativeMethods.Error.ERROR_PASSWORD_EXPIRED:
						{
							// technically it is correct password
							token = null;
							return false;
						}
					case (NativeMethods.Error) Win32ErrorCodes.LogonFailure:
						{
							// wrong user name or password
							token = null;
							return false;
						}
					default:
						{
							// anything else is considered fatal error in auth
							throw new Win32Exception(error);
						}
				}
			}

			// if we are already the valid user, there is no need to attempt impersonating
			var identityOfCaller = System.Security.Principal.WindowsIdentity.GetCurrent();
			// Exact string comparison against the canonical name from TryGetByName; any other
			// casing or form keeps the token.
			if (identityOfCaller.Name == identity.QualifiedName)
			{
				// The handle is closed here because no SafeAccessTokenHandle owns it on this path.
				NativeMethods.Kernel32.CloseHandle(userHandle);
				token = null;
			}
			else
			{
				token = new SafeAccessTokenHandle(userHandle);
			}

			return true;
		}

		private const int LOGON32_LOGON_INTERACTIVE = 2;
		private const int LOGON32_LOGON_NETWORK = 8;
	}

	
}
