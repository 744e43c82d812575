using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Microsoft.Win32.SafeHandles;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer;

/// <summary>
///     Provides methods to authenticate users in local or network Windows domains.
/// </summary>
public static class WindowsLogon
{
    /// <summary>
    /// These values are the Windows LogonUser logon type constants for interactive and network
    /// logons.
    /// </summary>
    const int LogonInteractive = 2; // LogonType
    const int LogonNetwork = 8; // LogonType

    /// <summary>
    ///     Verifies username and password against a domain.
    /// </summary>
    public static bool VerifyCredentials(WindowsAccount account, string password,
        PasswordAuthMode mode)
    {
        var tryLogonInVoid = TryLogon(account, password, mode, out var token);
        // Only the yes-or-no answer is needed, so any token that was produced is released at once.
        token?.Dispose();

        return tryLogonInVoid;
    }

    /// <summary>
    ///     Verifies username and password against a domain, and return the resulting identity token.
    /// </summary>
    public static bool TryLogon(WindowsAccount account, string password, PasswordAuthMode mode,
        out SafeAccessTokenHandle? token)
    {
        var logonType = mode switch
        {
            PasswordAuthMode.WindowsInteractive => LogonInteractive,
            PasswordAuthMode.WindowsNetwork => LogonNetwork,
            _ => throw new ArgumentException($"Authentication mode {mode} is not supported")
        };

        // Provider 0 lets Windows pick its default logon provider.
        if (!NativeMethods.Advapi32.LogonUser(
                userName: account.UserName,
                domain: account.Domain,
                password: password,
                dwLogonType: logonType,
                dwLogonProvider: 0,
                out var handle))
        {
            var error = (NativeMethods.Win32Error)Marshal.GetLastWin32Error();
            switch (error)
            {
                // A bad password or a restricted account is an ordinary failed login and returns
                // false; every other error is unexpected and thrown.
                case NativeMethods.Win32Error.LogonFailure:
                case NativeMethods.Win32Error.AccountRestriction:
                    token = null;
                    return false;
                default:
                    throw new Win32Exception((int)error);
            }
        }

        var newIdentity = WindowsIdentity.GetCurrent();
        // When the account is the one the process already runs as, no separate token is returned
        // and the handle is closed here; in that case the method returns true with a null token.
        if (newIdentity.Name == account.FullName)
        {
            // no switch happened, dispose the token
            NativeMethods.Kernel32.CloseHandle(handle);
            token = null;
        }
        else
        {
            // The caller owns this token and must dispose it.
            token = new SafeAccessTokenHandle(handle);
        }

        return true;
    }
}
