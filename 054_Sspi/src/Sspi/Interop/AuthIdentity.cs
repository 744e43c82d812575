/*
 * Holds a user name, domain and password with their character lengths, in the sequential layout
 * that SspiContext passes as the identity array when it acquires credentials.
 */
using System;
using System.Runtime.InteropServices;

namespace Sspi.Interop
{
    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
    internal struct AuthIdentity
    {
        internal string UserName;
        internal int UserNameLength;
        internal string Domain;
        internal int DomainLength;
        internal string Password;
        internal int PasswordLength;
        internal int Flags;

        internal AuthIdentity(string name, string password, string domain)
        {
            UserName = name;
            // Lengths count characters, not bytes, and a null string gets length zero.
            UserNameLength = (name == null) ? 0 : name.Length;

            Password = password;
            PasswordLength = (password == null) ? 0 : password.Length;

            Domain = domain;
            DomainLength = (domain == null) ? 0 : domain.Length;

            // Flag 1 on Win32Windows and 2 elsewhere, matching the ANSI or Unicode strings that
            // CharSet.Auto marshals on each platform.
            Flags = (Environment.OSVersion.Platform == PlatformID.Win32Windows) ? 1 : 2;
        }
    }
}
