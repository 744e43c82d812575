namespace Rebex.Net
{
	/// <summary>
	/// Specifies the security type to use when connecting to a server.
	/// </summary>
	public enum FtpSecurity
	{
		/// <summary>
		/// The standard, insecure client/server relationship.
		/// </summary>
		Unsecure = 0,

		/// <summary>
		/// Implicit FTP over SSL
		/// </summary>
		Implicit,

		/// <summary>
		/// FTP over SSL/TLS using the AUTH command. (Obsolete, use "Secure".)
		/// </summary>
		Explicit,

		/// <summary>
		/// FTP over SSL/TLS using the AUTH command.
		/// </summary>
		Secure = Explicit,

		/// <summary>
		/// Proprietary security from TumbleWeed. (Not recommended for general use.)
		/// </summary>
		TumbleweedTunnel
	}
}
