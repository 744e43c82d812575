namespace Rebex.Net
{
	/// <summary>
	/// Enumumerates the authentication methods.
	/// </summary>
	public enum SmtpAuthentication
	{
		/// <summary>
		/// Automatically select the most secure authentication method.
		/// </summary>
		Auto = 0,


		/// <summary>
		/// Use the PLAIN authentication method.
		/// </summary>
		Plain = 1,

		/// <summary>
		/// Use the DIGEST-MD5 authentication method.
		/// </summary>
		DigestMD5 = 2,

		/// <summary>
		/// Use the CRAM-MD5 authentication method.
		/// </summary>
		CramMD5 = 3,

		/// <summary>
		/// Use the LOGIN authentication method.
		/// </summary>
		Login = 4,

		/// <summary>
		/// Use the NTLM authentication method.
		/// </summary>
		Ntlm = 7,

		/// <summary>
		/// Use the GSSAPI/GSS-SPNEGO authentication method.
		/// </summary>
		GssApi = 9,

		/// <summary>
		/// Use the OAuth2.0 authentication method.
		/// </summary>
		/// <remarks>
		/// Only <see cref="SmtpClient"/> supports this authentication method.
		/// </remarks>
		OAuth20 = 10
	}
}
