using System;

namespace Rebex.Net
{
	/// <summary>
	/// Specifies authentication method to use.
	/// </summary>
	/// <seealso cref="Imap.Authenticate(String,String,String,ImapAuthentication)"/>
	/// <seealso cref="Imap.Authenticate(String,String,ImapAuthentication)"/>
	/// <seealso cref="Imap.GetSupportedAuthenticationMethods"/>
	public enum ImapAuthentication
	{
		/// <summary>
		///  Automatically selected most secure method.
		/// </summary>
		Auto = 0,

		/// <summary>
		/// Clear text authentication (RFC 1734).
		/// Deprecated, new should support at least <see cref="CramMD5"/>.
		/// </summary>
		ClearText = 5,

		/// <summary>
		/// Plain text authentication.
		/// Deprecated, new should support at least <see cref="CramMD5"/>.
		/// </summary>
		Plain = 1,

		/// <summary>
		/// SASL Digest authentication (RFC 2831).
		/// </summary>
		DigestMD5 = 2,

		/// <summary>
		/// IMAP CRAM-MD5 authentication.
		/// </summary>
		CramMD5 = 3,

		/// <summary>
		/// IMAP LOGIN authentication.
		/// </summary>
		Login = 4,

		/// <summary>
		/// NTLM authentication. Section 6.2.2 in RFC 1731.
		/// </summary>
		Ntlm = 7,

		/// <summary>
		/// IMAP external authentication based on IPSec or TLS client certificates.
		/// </summary>
		External = 8,

		/// <summary>
		/// GSSAPI authentication based on IPSec or TLS client certificates.
		/// </summary>
		GssApi = 9,
	}
}
