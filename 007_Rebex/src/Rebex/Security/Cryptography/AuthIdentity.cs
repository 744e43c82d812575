/*
 * Sequentially laid-out credential record passed as authentication data to
 * AcquireCredentialsHandle. Each length is taken from its string, and a null string gives length
 * 0.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Rebex.Security.Cryptography
{
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
  internal struct AuthIdentity
  {
    internal string UserName;
    internal int UserNameLength;
    internal string Domain;
    internal int DomainLength;
    internal string Password;
    internal int PasswordLength;
    internal int Flags;

    internal AuthIdentity(string userName, string password, string domain)
    {
      this.UserName = userName;
      this.UserNameLength = (userName == null) ? 0 : userName.Length;
      this.Password = password;
      this.PasswordLength = (password == null) ? 0 : password.Length;
      this.Domain = domain;
      this.DomainLength = (domain == null) ? 0 : domain.Length;
      // Flags is 1 only when the platform is Win32Windows and 2 on every other platform.
      this.Flags = (Environment.OSVersion.Platform == PlatformID.Win32Windows) ? 1 : 2;
    }
  }
}
