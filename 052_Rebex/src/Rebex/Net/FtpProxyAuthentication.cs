namespace Rebex.Net
{
	/// <summary>
	/// Constants that describe form of authentication for proxy server.
	/// </summary>
	public enum FtpProxyAuthentication
	{
		/// <summary>
		/// Uses ASCII encoded Username:Password as credentials.
		/// </summary>
		Basic,

		/// <summary>
		/// Uses NTLM authentication.
		/// </summary>
		Ntlm
	}
}
