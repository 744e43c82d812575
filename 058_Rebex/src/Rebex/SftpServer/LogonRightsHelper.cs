/*
 * Reads and grants Windows account rights, such as logon as a service, through the LSA policy API.
 * Each public call opens a policy handle, passes the SID in its binary form, and closes the handle
 * in a finally block. Every nonzero NTSTATUS is converted with LsaNtStatusToWinError and thrown as
 * a Win32Exception.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace Rebex.SftpServer;

public static class LogonRightsHelper
{
    public const string SeServiceLogonRight = "SeServiceLogonRight";


    public static void SetLogonRights(SecurityIdentifier sid, params string[] logonRights)
    {
        var hPolicy = OpenPolicy();

        try
        {
            // Each right name is wrapped in an LSA_UNICODE_STRING, and the count is passed
            // alongside the array.
            var rights = Array.ConvertAll(logonRights, name => new WinApiBindings.LSA_UNICODE_STRING(name));

            var resultCode = WinApiBindings.Advapi32.LsaAddAccountRights(hPolicy, GetBytes(sid), rights, (uint)logonRights.Length);
            ThrowOnError(resultCode);
        }
        finally
        {
            var resultCode = WinApiBindings.Advapi32.LsaClose(hPolicy);
            ThrowOnError(resultCode);
        }
    }

    public static string[] GetLogonRights(SecurityIdentifier sid)
    {
        var hPolicy = OpenPolicy();

        try
        {
            var resultCode = WinApiBindings.Advapi32.LsaEnumerateAccountRights(hPolicy, GetBytes(sid), out var buffer, out var countReturned);

            // An account with no rights assigned reports this status, so the method returns an
            // empty array instead of an error.
            if (resultCode == 0xC0000034u) // NtStatus.STATUS_OBJECT_NAME_NOT_FOUND
                return Array.Empty<string>(); // no rights

            ThrowOnError(resultCode);

            try
            {
                var result = new string[countReturned];

                for (int i = 0; i < countReturned; ++i)
                {
                    // The buffer holds LSA_UNICODE_STRING structures laid out back to back;
                    // element i starts at i times the struct size from the beginning.
                    var current = Marshal.PtrToStructure<WinApiBindings.LSA_UNICODE_STRING>(buffer + Marshal.SizeOf<WinApiBindings.LSA_UNICODE_STRING>() * i);
                    result[i] = current.Buffer;
                }

                return result;
            }
            finally
            {
                // The LSA-allocated buffer is freed after the strings have been marshaled into
                // managed strings.
                resultCode = WinApiBindings.Advapi32.LsaFreeMemory(buffer);
                ThrowOnError(resultCode);
            }
        }
        finally
        {
            var resultCode = WinApiBindings.Advapi32.LsaClose(hPolicy);
            ThrowOnError(resultCode);
        }
    }

    private static void ThrowOnError(uint resultCode)
    {
        if (resultCode == 0)
            return;

        var dosCode = WinApiBindings.Advapi32.LsaNtStatusToWinError(resultCode);
        throw new Win32Exception((int)dosCode);
    }

    private static byte[] GetBytes(SecurityIdentifier sid)
    {
        // Binary SID form expected by the LSA calls.
        var result = new byte[sid.BinaryLength];
        sid.GetBinaryForm(result, 0);
        return result;
    }

    /// <summary>
    /// Opens the local machine's policy (null system name) and throws on failure; the caller owns
    /// the returned handle and must pass it to LsaClose.
    /// </summary>
    private static IntPtr OpenPolicy()
    {
        var attrs = new WinApiBindings.LSA_OBJECT_ATTRIBUTES();

        var dwAccessMask = 0x00001FFF;

        var resultCode = WinApiBindings.Advapi32.LsaOpenPolicy(
            systemName: IntPtr.Zero,
            ref attrs,
            dwAccessMask,
            out var policyHandle);

        ThrowOnError(resultCode);
        return policyHandle;
    }
}
