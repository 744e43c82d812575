using System;
using System.Runtime.InteropServices;

namespace Rebex.Net
{
	/// <summary>
	/// Field order and string marshalling define the native layout, so fields must not be
	/// reordered. Lengths are UTF-16 character counts without a terminator, and a null string gets
	/// length 0.
	/// </summary>
	internal struct SecWinntAuthIdentity
	{
		/// <summary>
		/// User string.
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		internal string User;

		/// <summary>
		/// User string length.
		/// </summary>
		internal int UserLength;

		/// <summary>
		/// Domain string.
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		internal string Domain;

		/// <summary>
		/// Domain string length.
		/// </summary>
		internal int DomainLength;

		/// <summary>
		/// Password string.
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		internal string Password;

		/// <summary>
		/// Password string length.
		/// </summary>
		internal int PasswordLength;

		/// <summary>
		/// Flags.
		/// </summary>
		internal int Flags;

		/// <summary>
		/// Initializes a new instance of the <see cref="SecWinntAuthIdentity" /> struct.
		/// </summary>
		/// <param name="user">User name.</param>
		/// <param name="pass">Password.</param>
		/// <param name="domain">Domain.</param>
		internal SecWinntAuthIdentity(string user, string pass, string domain)
		{
			this.User = user;
			this.UserLength = (user == null) ? 0 : user.Length;

			this.Password = pass;
			this.PasswordLength = (pass == null) ? 0 : pass.Length;

			this.Domain = domain;
			this.DomainLength = (domain == null) ? 0 : domain.Length;

			this.Flags = 2;	// unicode
		}
	}
}
