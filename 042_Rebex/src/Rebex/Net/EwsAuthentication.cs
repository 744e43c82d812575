namespace Rebex.Net
{
	/// <summary>
	/// Specifies the method of authentication to use when authenticating with the server.
	/// </summary>
	public enum EwsAuthentication
	{
		/// <summary>
		/// Auto-detect.
		/// </summary>
		Auto = 0x00,

		/// <summary>
		/// Basic authentication.
		/// </summary>
		Basic = 0x01,

		/// <summary>
		/// NTLM authentication.
		/// </summary>
		Ntlm = 0x04,

		/// <summary>
		/// Kerberos authentication.
		/// </summary>
		Kerberos = 0x08,

		/// <summary>
		/// Negotiate (Kerberos or NTLM) authentication.
		/// </summary>
		Negotiate = 0x10,

		/// <summary>
		/// OAuth v2.0 authentication.
		/// </summary>
		OAuth20 = 0x10000
	}
}
