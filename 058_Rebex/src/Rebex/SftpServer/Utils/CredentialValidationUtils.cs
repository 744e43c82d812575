using System;
using Rebex.SftpServer.Native;
using Rebex.SftpServer.Users;
using Microsoft.Win32.SafeHandles;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace Rebex.SftpServer.Utils;

/// <summary>
/// Utility methods for validation of windows user credentials.
/// </summary>
public static class CredentialValidationUtils
{
    /// <summary>
    /// Logon type values as passed to LogonUser: 2 for interactive, 8 for network.
    /// </summary>
    private const int LOGON_TYPE_INTERACTIVE = 2;
    private const int LOGON_TYPE_NETWORK = 8;

    /// <summary>
    /// Validates that the username and password are correct for a windows login.
    /// </summary>
    /// <param name="userAccount">The username to use for the credentials validation.</param>
    /// <param name="password">The password to use for the credentials validation.</param>
    /// <param name="mode">The type of logon to performon the credentials validation.</param>
    /// <returns><c>true</c> if the credentials are valid; otherwise <c>false</c>.</returns>
    public static bool ValidUserCredentialsForWindowsLogin(UserAccount userAccount, string password, PasswordAuthMode mode)
    {
        var result = GetAccessTokenForWindowsLogin(userAccount, password, mode, out var safeAccessTokenHandle);
        // The handle is only needed to prove the logon worked, so it is released at once; it may
        // be null on failure or for the current user.
        safeAccessTokenHandle?.Dispose();
        return result;
    }

    /// <summary>
    /// Validates that the username and password are correct for a windows login.
    /// </summary>
    /// <param name="userAccount">The username to use for the credentials validation.</param>
    /// <param name="password">The password to use for the credentials validation.</param>
    /// <param name="mode">The type of logon to performon the credentials validation.</param>
    /// <param name="safeAccessTokenHandle">A securie reference to the token that was opened in this process.</param>
    /// <returns><c>true</c> if the credentials are valid; otherwise <c>false</c>.</returns>
    /// <exception cref="Win32Exception">An unexpected error occurred during validaiton.</exception>
    public static bool GetAccessTokenForWindowsLogin(UserAccount userAccount, string password, PasswordAuthMode mode, out SafeAccessTokenHandle safeAccessTokenHandle)
    {
        // Provider 0 selects the default logon provider.
        var result = NativeMethods.AdvApi32.LogonUser(
            userAccount.Username,
            userAccount.Domain,
            password,
            mode switch
            {
                PasswordAuthMode.WindowsNetwork => LOGON_TYPE_NETWORK,
                PasswordAuthMode.WindowsInteractive => LOGON_TYPE_INTERACTIVE,
                _ => throw new ArgumentException($"Only WindowsNetwork and WindowsInteractive logon types are supported. '{mode}' was encountered.")
            },
            0,
            out var accessTokenHandle
        );

        if (!result)
        {
            var error = (NativeMethods.ErrorCodes)Marshal.GetLastWin32Error();
            switch (error)
            {
                // Wrong credentials and account restrictions are normal authentication failures
                // and return false; any other error is unexpected and thrown.
                case NativeMethods.ErrorCodes.ERROR_LOGON_FAILURE:
                case NativeMethods.ErrorCodes.ERROR_ACCOUNT_RESTRICTION:
                    safeAccessTokenHandle = null!;
                    return false;
                default:
                    throw new Win32Exception((int)error);
            }
        }

        // short-circuit if the requested user is the same user as the logged-in admin
        var currentUser = WindowsIdentity.GetCurrent();
        if (currentUser.Name == userAccount.Name)
        {
            // No token is returned for the current user; callers must accept a null handle
            // alongside a true result.
            NativeMethods.Kernel32.CloseHandle(accessTokenHandle);
            safeAccessTokenHandle = null!;
        }
        else
        {
            safeAccessTokenHandle = new SafeAccessTokenHandle(accessTokenHandle);
        }
        return true;
    }
}
