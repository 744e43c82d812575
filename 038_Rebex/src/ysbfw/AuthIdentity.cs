/*
 * Holds a user name, domain and password with their lengths and a flags word, in field order, with
 * each string marshalled as a wide-char pointer for native calls.
 */
using System;
using System.Runtime.InteropServices;
namespace ysbfw
{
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
		/// <summary>
		/// Each length is the string's count of UTF-16 chars, or zero when that string is null.
		/// </summary>
		internal AuthIdentity(string userName, string password, string domain)
		{
			this.User = userName;
			int length;
			if (userName != null)
			{
				length = userName.Length;
			}
			else
			{
				length = 0;
			}
			this.UserLength = length;
			this.Password = password;
			this.PasswordLength = ((password == null) ? 0 : password.Length);
			this.Domain = domain;
			this.DomainLength = ((domain == null) ? 0 : domain.Length);
			this.Flags = 2;
		}
	}
}
