/*
 * Checks Windows credentials for a ServiceAccount by calling LogonUser with a logon type chosen
 * from the password mode. TryLogon returns false only for two known error codes and throws
 * Win32Exception for any other failure. ValidateCredentials discards any token it receives.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

using Microsoft.Win32.SafeHandles;

using static przdo.pmgae;

namespace przdo;

public static class WindowsLogon
{
    private const int LogonInteractive = 2;
    private const int LogonNetwork = 8;

    public static bool ValidateCredentials(ServiceAccount account, string password, Rebex.SftpServer.Users.PasswordAuthMode mode)
    {
        // TryLogon can return true with a null token, so the token is disposed only when one is
        // present.
        var result = TryLogon(account, password, mode, out var token);

        if (token != null)
        {
            token.Dispose();
        }

        return result;
    }

    public static bool TryLogon(ServiceAccount account, string password, Rebex.SftpServer.Users.PasswordAuthMode mode,
                                out SafeAccessTokenHandle token)
    {
        // Only the interactive and network modes map to a logon type, and every other mode throws
        // ArgumentException.
        var logonType =
            mode switch
            {
                Rebex.SftpServer.Users.PasswordAuthMode.WindowsInteractive => LogonInteractive,
                Rebex.SftpServer.Users.PasswordAuthMode.WindowsNetwork => LogonNetwork,
                _ => throw new ArgumentException(af.av(7534) + mode + af.av(14690))
            };

        if (!hlclc.LogonUser(account.UserName, account.Domain, password, logonType, 0, out var handle))
        {
            var error = (tahnt)Marshal.GetLastWin32Error();

            switch (error)
            {
                case tahnt.huzgl:
                case tahnt.rbvtl:

                    token = null;
                    return false;

                default:

                    throw new Win32Exception((int)error);
            }
        }

        var currentIdentity = WindowsIdentity.GetCurrent();

        // When the account is the one this process already runs as, the new handle is closed and
        // the token is null, but the logon still counts as successful.
        if (currentIdentity.Name == account.FullName)
        {
            fqkwl.CloseHandle(handle);

            token = null;
        }
        else
        {
            token = new(handle);
        }

        return true;
    }
}
