/*
 * Grants and lists Windows LSA account rights for a SID through the native calls wrapped in
 * hgblc.anubn. Each public method opens a policy handle, makes its call and closes the handle in a
 * finally block. Any nonzero NTSTATUS is converted to a Win32 error code and thrown as
 * Win32Exception.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace zalbenor;

public static class LsaAccountRights
{
    public const string ServiceLogonRight = "SeServiceLogonRight";

    /// <summary>
    /// LsaEnumerateAccountRights returns this status when the account holds no rights, and
    /// GetAccountRights turns it into an empty array.
    /// </summary>
    private const uint StatusObjectNameNotFound = 0xC0000034;


    public static void AddAccountRights(SecurityIdentifier sid, params string[] rights)
    {
        IntPtr policy;
        policy = OpenPolicy();
        try
        {
            hgblc.aaqiv[] names;
            // Each right name is wrapped in an hgblc.aaqiv structure, and the array length is
            // passed as the count.
            names = Array.ConvertAll(rights, new Converter<string, hgblc.aaqiv>(right => new hgblc.aaqiv(right)));
            ThrowOnError(hgblc.anubn.LsaAddAccountRights(policy, GetSidBytes(sid), names, (uint)rights.Length));
        }
        finally
        {
            ThrowOnError(hgblc.anubn.LsaClose(policy));
        }
    }

    public static string[] GetAccountRights(SecurityIdentifier sid)
    {
        IntPtr policy;
        policy = OpenPolicy();
        try
        {
            uint status;
            IntPtr rightsBuffer;
            uint count;
            // This status check must come before ThrowOnError, otherwise an account with no rights
            // would throw instead of returning an empty list.
            status = hgblc.anubn.LsaEnumerateAccountRights(policy, GetSidBytes(sid), out rightsBuffer, out count);
            if (status == StatusObjectNameNotFound)
                return Array.Empty<string>();
            ThrowOnError(status);
            try
            {
                string[] rights;
                rights = new string[(int)count];
                // The buffer holds count structures laid out back to back, so entry i starts at i
                // times the structure size; with a count of 2, the entries start at offsets 0 and
                // SizeOf.
                for (int i = 0; i < count; i++)
                    rights[i] = Marshal.PtrToStructure<hgblc.aaqiv>(rightsBuffer + Marshal.SizeOf<hgblc.aaqiv>() * i).ulogc;
                return rights;
            }
            finally
            {
                // The strings are copied out before the native buffer is freed, so the returned
                // array does not point into freed memory.
                ThrowOnError(hgblc.anubn.LsaFreeMemory(rightsBuffer));
            }
        }
        finally
        {
            ThrowOnError(hgblc.anubn.LsaClose(policy));
        }
    }

    private static void ThrowOnError(uint status)
    {
        // Zero is STATUS_SUCCESS, and any other status is treated as an error.
        if (status == 0)
            return;
        uint error = hgblc.anubn.LsaNtStatusToWinError(status);
        throw new Win32Exception((int)error);
    }

    private static byte[] GetSidBytes(SecurityIdentifier sid)
    {
        byte[] bytes;
        bytes = new byte[sid.BinaryLength];
        sid.GetBinaryForm(bytes, 0);
        return bytes;
    }

    private static IntPtr OpenPolicy()
    {
        hgblc.ktsfj attributes;
        attributes = default;
        int access = 8191;
        IntPtr policy;
        // IntPtr.Zero as the system name opens the policy on the local machine, and the object
        // attributes are left zeroed.
        ThrowOnError(hgblc.anubn.LsaOpenPolicy(IntPtr.Zero, ref attributes, access, out policy));
        return policy;
    }
}
