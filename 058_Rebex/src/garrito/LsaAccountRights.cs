/*
 * Reads and grants Windows user rights for a SID through the local LSA policy. Each public method
 * opens a policy handle, makes its call with the SID's binary form and closes the handle in a
 * finally block. A nonzero NTSTATUS is converted to a Win32 error and thrown as Win32Exception.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using Serilog;

namespace garrito
{
    public static class LsaAccountRights
    {
        /// <summary>Right to log on as a service.</summary>
        public const string ServiceLogonRight = "SeServiceLogonRight";

        public static void AddAccountRights(SecurityIdentifier sid, params string[] rights)
        {
            var policy = OpenPolicy();
            try
            {
                // Each right name becomes a counted Unicode string, and the count passed is the
                // number of names given.
                var unicodeRights = Array.ConvertAll(rights, new Converter<string, Rebex.SftpServer.Util.Acl.Native.LSA_UNICODE_STRING>(right => new Rebex.SftpServer.Util.Acl.Native.LSA_UNICODE_STRING(right)));
                CheckNtStatus(Rebex.SftpServer.Util.Acl.Native.LsaFunctions.LsaAddAccountRights(policy, GetSidBytes(sid), unicodeRights, (uint)rights.Length));
            }
            finally
            {
                CheckNtStatus(Rebex.SftpServer.Util.Acl.Native.LsaFunctions.LsaClose(policy));
            }
        }

        public static string[] GetAccountRights(SecurityIdentifier sid)
        {
            var policy = OpenPolicy();
            try
            {
                var status = Rebex.SftpServer.Util.Acl.Native.LsaFunctions.LsaEnumerateAccountRights(policy, GetSidBytes(sid), out var rightsBuffer, out var rightsCount);
                // An account with no rights assigned reports not found, and this returns an empty
                // array instead of an error.
                if (status == StatusObjectNameNotFound)
                    return Array.Empty<string>();

                CheckNtStatus(status);
                try
                {
                    var rights = new string[(int)rightsCount];

                    // The buffer holds rightsCount consecutive structures. Entry i sits at i times
                    // the structure size, and each text is copied into a managed string before the
                    // buffer is freed.
                    for (var i = 0; i < rightsCount; i++)
                        rights[i] = Marshal.PtrToStructure<Rebex.SftpServer.Util.Acl.Native.LSA_UNICODE_STRING>(rightsBuffer + Marshal.SizeOf<Rebex.SftpServer.Util.Acl.Native.LSA_UNICODE_STRING>() * i).Buffer;

                    return rights;
                }
                finally
                {
                    // Freed after the copy loop, whether or not the loop completed.
                    CheckNtStatus(Rebex.SftpServer.Util.Acl.Native.LsaFunctions.LsaFreeMemory(rightsBuffer));
                }
            }
            finally
            {
                CheckNtStatus(Rebex.SftpServer.Util.Acl.Native.LsaFunctions.LsaClose(policy));
            }
        }

        #region Helpers

        private const uint StatusObjectNameNotFound = 0xC0000034;

        private const int PolicyAccess = 0x1FFF;

        static void CheckNtStatus(uint status)
        {
            // Only NTSTATUS zero counts as success; any other value, warnings included, is mapped
            // and thrown.
            if (status == 0) return;

            var error = Rebex.SftpServer.Util.Acl.Native.LsaFunctions.LsaNtStatusToWinError(status);
            throw new Win32Exception((int)error);
        }

        static byte[] GetSidBytes(SecurityIdentifier sid)
        {
            var sidBytes = new byte[sid.BinaryLength];
            sid.GetBinaryForm(sidBytes, 0);

            return sidBytes;
        }

        /// <summary>
        /// A zero system name opens the local machine's policy. The caller must close the returned
        /// handle with LsaClose.
        /// </summary>
        static IntPtr OpenPolicy()
        {
            var attributes = new Rebex.SftpServer.Util.Acl.Native.LSA_OBJECT_ATTRIBUTES();

            CheckNtStatus(Rebex.SftpServer.Util.Acl.Native.LsaFunctions.LsaOpenPolicy(IntPtr.Zero, ref attributes, PolicyAccess, out var result));
            return result;
        }

        #endregion
    }
}
