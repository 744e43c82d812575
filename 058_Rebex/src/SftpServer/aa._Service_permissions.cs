/*
 * Grants Windows account rights, such as the service logon right, to the account a SID identifies.
 * AddRights opens an LSA policy handle, passes the SID in binary form with one drhse.jacun per
 * right name, and closes the handle in a finally block. A nonzero status from any of these calls
 * becomes a Win32Exception.
 */
using System;
using System.Security.Principal;

namespace SftpServer;

/// <summary>
/// Permissions requirement handling.
/// </summary>
public static class AccountRights
{
    public const string ServiceLogonRight = "SeServiceLogonRight";

    public static void AddRights(SecurityIdentifier ss, params string[] privileges)
    {
        nint lsaPolicyHandle = OpenPolicy();
        try
        {
            var privilegeArray = Array.ConvertAll(privileges, m => new drhse.jacun(m));
            CheckStatus(drhse.tmqad.LsaAddAccountRights(lsaPolicyHandle, GetSidBytes(ss), privilegeArray, (uint) privileges.Length));
        }
        finally { CheckStatus(drhse.tmqad.LsaClose(lsaPolicyHandle)); }
    }

    private static void CheckStatus(uint code)
    {
        if (code == 0) return; // 0 = OK for this API
        // The NTSTATUS is converted to the Win32 error code whose message Win32Exception carries.
        uint winErrorCode = drhse.tmqad.LsaNtStatusToWinError(code);
        throw new System.ComponentModel.Win32Exception((int)winErrorCode);
    }

    private static byte[] GetSidBytes(SecurityIdentifier sid)
    {
        byte[] buff = new byte[sid.BinaryLength];
        sid.GetBinaryForm(buff, 0);
        return buff;
    }

    /// <summary>
    /// Init of policy handle.
    /// </summary>
    private static nint OpenPolicy()
    {
        drhse.uwwik objectAttributes = default(drhse.uwwik);
        const int ACCESS_MASK = 8191;
        CheckStatus(drhse.tmqad.LsaOpenPolicy(nint.Zero, ref objectAttributes, ACCESS_MASK, out var policyHandle));
        return policyHandle;
    }
}
