using System.Runtime.InteropServices;

namespace Rebex.Net
{
	/// <summary>
	/// Describes the identity (user, domain and password) used to acquire credentials.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct AuthIdentity
	{
		/// <summary>
		/// The user name.
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		internal string User;

		/// <summary>
		/// The length of the user name.
		/// </summary>
		internal int UserLength;

		/// <summary>
		/// The domain name.
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		internal string Domain;

		/// <summary>
		/// The length of the domain name.
		/// </summary>
		internal int DomainLength;

		/// <summary>
		/// The password.
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		internal string Password;

		/// <summary>
		/// The length of the password.
		/// </summary>
		internal int PasswordLength;

		/// <summary>
		/// The identity flags.
		/// </summary>
		internal int Flags;

		/// <summary>
		/// Initializes a new instance of the <see cref="AuthIdentity"/> structure.
		/// </summary>
		/// <param name="user">The user name.</param>
		/// <param name="password">The password.</param>
		/// <param name="domain">The domain name.</param>
		internal AuthIdentity(string user, string password, string domain)
		{
			// The field order is the native layout under Sequential; reordering the fields changes
			// what SSPI reads.
			User = user;
			// Lengths count UTF-16 characters without a terminator; a null string gives zero.
			UserLength = user == null ? 0 : user.Length;
			Password = password;
			PasswordLength = password == null ? 0 : password.Length;
			Domain = domain;
			DomainLength = domain == null ? 0 : domain.Length;
			Flags = 2;
		}
	}
}
