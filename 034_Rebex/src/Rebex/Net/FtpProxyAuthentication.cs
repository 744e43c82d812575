namespace Rebex.Net
{
	/// <summary>
	/// Firewall/proxy authentication to use.
	/// </summary>
	/// <remarks><para>
  /// Identifies what authentication scheme should be used when authenticating on proxy server.
  /// </para></remarks>
  /// <seealso cref="Ftp.ProxyAuthentication"/>
	public enum FtpProxyAuthentication
	{
    /// <summary>
    /// Basic authentication (supported only by SOCKS proxy).
    /// </summary>
    /// <remarks>
    /// The 'Basic' authentication scheme transmits credentials (user name and password
    /// values) as clear text. This was the original FTP proxy server authentication
    /// mechanism. It is a commonly supported authentication type to use along with SSL/TLS.
    /// </remarks>
		Basic = 0,

    /// <summary>
    /// Windows NTLM authentication.
    /// </summary>
    /// <remarks><para>
    /// Indicates that NTLM authentication should be used.
    /// </para></remarks>
		Ntlm = 1,
    
    /// <summary>
    /// Digest authentication (supported only by HTTP proxy).
    /// </summary>
    /// <remarks><para>
    /// Indicates that Digest authentication should be used.
    /// </para></remarks>
    Digest = 2,
	}
}
