/*
 * Declares advapi32 LSA entry points that open a policy handle, read or add rights for an account
 * SID, free buffers and close handles; most return an NTSTATUS, where zero means success.
 */
using System.Runtime.InteropServices;

namespace Rebex.SftpServer.Util.Acl.Native;

internal static class LsaFunctions {

    /// <summary>
    /// countOfRights gives how many entries of userRights are read.
    /// </summary>
    [DllImport("advapi32.dll", SetLastError = true)]
    public static extern uint LsaAddAccountRights(nint policyHandle, [MarshalAs(UnmanagedType.LPArray)] byte[] accountSid, LSA_UNICODE_STRING[] userRights, uint countOfRights);

    [DllImport("advapi32.dll", SetLastError = true)]
    public static extern uint LsaClose(nint lsaHandle);

    /// <summary>
    /// On success, userRights points to a buffer owned by LSA that is released with LsaFreeMemory.
    /// </summary>
    [DllImport("advapi32.dll", SetLastError = true)]
    public static extern uint LsaEnumerateAccountRights(nint policyHandle, [MarshalAs(UnmanagedType.LPArray)] byte[] accountSid, out nint userRights, out uint countOfRights);

    [DllImport("advapi32.dll", SetLastError = true)]
    public static extern uint LsaFreeMemory(nint buffer);

    /// <summary>
    /// Turns an NTSTATUS from these calls into a Win32 error code.
    /// </summary>
    [DllImport("advapi32.dll", SetLastError = true)]
    public static extern uint LsaNtStatusToWinError(uint status);

    [DllImport("advapi32.dll")]
    public static extern uint LsaOpenPolicy(nint systemName, ref LSA_OBJECT_ATTRIBUTES objectAttributes, int desiredAccess, out nint policyHandle);
}
