namespace Rebex.Net
{
	/// <summary>
	/// Constants that describe type of a proxy server.
	/// </summary>
	public enum FtpProxyType
	{
		/// <summary>
		/// No proxy server used.
		/// </summary>
		None = 0,

		/// <summary>
		/// Socks4 proxy.
		/// </summary>
		Socks4,

		/// <summary>
		/// Socks4a proxy (DNS hostnames are accepted).
		/// </summary>
		Socks4a,

		/// <summary>
		/// Socks5 proxy.
		/// </summary>
		Socks5,

		/// <summary>
		/// HTTP tunneling through HTTP CONNECT proxies.
		/// </summary>
		HttpConnect,

		/// <summary>
		/// Classical FTP proxy.
		/// </summary>
		/// <remarks>
		///   Classical FTP proxy is FTP server that uses USER, PASS and SITE commands
		///   to pass user credentials to server.
		/// </remarks>
		FtpSite,

		/// <summary>
		/// FTP proxy that allows FTP access via "logon script".
		/// </summary>
		/// <remarks>
		///   The logon script consist of USER, PASS and OPEN commands to be executed
		///   on the proxy server to log in to a remote server.
		///   Usernames, passwords and hostnames in logon script are part of <see cref="FtpClient.UserName"/>.
		/// </remarks>
		FtpUser,

		/// <summary>
		/// OPEN proxy.
		/// </summary>
		/// <remarks>
		///  OPEN proxy is FTP proxy that uses OPEN command to specify remote server.
		///  Remote hostname is specified by <see cref="FtpClient.UserName"/>.
		/// </remarks>
		FtpOpen
	}
}
