/*
 * Packs a user name, domain and password for native code. The sequential Unicode layout makes each
 * string field a wide-character pointer followed by its length, so the declared field order is the
 * native memory layout.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using System.Security.Permissions;
using System.Security;

namespace Rebex.Security.Authentication
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct AuthIdentity
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        internal string UserName;
        internal int UserNameLength;

        [MarshalAs(UnmanagedType.LPWStr)]
        internal string Domain;
        internal int DomainLength;

        [MarshalAs(UnmanagedType.LPWStr)]
        internal string Password;
        internal int PasswordLength;

        internal int Flags;

        internal AuthIdentity(string userName, string password, string domain)
        {
            UserName = userName;
            // Lengths count UTF-16 characters, not bytes, and null gives 0; "admin" gives 5.
            UserNameLength = userName == null ? 0 : userName.Length;

            Password = password;
            PasswordLength = password == null ? 0 : password.Length;

            Domain = domain;
            DomainLength = domain == null ? 0 : domain.Length;

            Flags = 2; // SEC_WINNT_AUTH_IDENTITY_UNICODE
        }
    }
}
