/*
 * Lays out a user name, domain and password, each with its length, for native Windows
 * authentication calls, and marshals each string as a null-terminated UTF-16 pointer.
 */
namespace idwzl
{
    using System.Runtime.InteropServices;

    internal struct SecWinntAuthIdentity
    {
        [MarshalAs(UnmanagedType.LPWStr)] internal string User;
        internal int UserLength;
        [MarshalAs(UnmanagedType.LPWStr)] internal string Domain;
        internal int DomainLength;
        [MarshalAs(UnmanagedType.LPWStr)] internal string Password;
        internal int PasswordLength;
        internal int Flags;

        internal SecWinntAuthIdentity(string user, string password, string domain)
        {
            User = user;
            // Lengths count UTF-16 characters without the terminator, and a null string gives
            // zero.
            UserLength = (user == null) ? 0 : user.Length;
            Password = password;
            PasswordLength = (password == null) ? 0 : password.Length;
            Domain = domain;
            DomainLength = (domain == null) ? 0 : domain.Length;
            Flags = 2; //SEC_WINNT_AUTH_IDENTITY_UNICODE;
        }
    }
}
