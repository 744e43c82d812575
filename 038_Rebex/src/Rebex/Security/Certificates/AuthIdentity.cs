/*
 * Carries a user name, domain and password, each marshaled as a wide-character string pointer,
 * with their lengths and a flags value, for native code.
 */
using System.Runtime.InteropServices;

namespace Rebex.Security.Certificates
{
	/// <summary>
	/// Native authentication identity structure (user, domain and password with their lengths).
	/// </summary>
	internal struct AuthIdentity
	{
		[MarshalAs(UnmanagedType.LPWStr)]
		internal string User;
		internal int UserLength;
		[MarshalAs(UnmanagedType.LPWStr)]
		internal string Domain;
		internal int DomainLength;
		[MarshalAs(UnmanagedType.LPWStr)]
		internal string Password;
		internal int PasswordLength;
		internal int Flags;

		internal AuthIdentity(string user, string password, string domain)
		{
			User = user;
			// Lengths are string.Length and so count UTF-16 chars; a null string gets length 0.
			UserLength = user == null ? 0 : user.Length;
			Password = password;
			PasswordLength = password == null ? 0 : password.Length;
			Domain = domain;
			DomainLength = domain == null ? 0 : domain.Length;
			Flags = 2;
		}
	}
}
