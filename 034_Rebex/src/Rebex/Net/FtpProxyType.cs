namespace Rebex.Net
{
  /// <summary>
  /// Firewall/proxy type used to connect to and from the network.
  /// </summary>
	/// <remarks><para>
	/// <para>
	/// Specifies the type of firewall proxy the <see cref="Ftp"/> client should connect through
	/// (SOCKS 4, SOCKS 4A, SOCKS 5 or an HTTP proxy).
	/// </para>
	/// </para></remarks>
  /// <seealso cref="Ftp.Proxy"/>
  public enum FtpProxyType
  {
    /// <summary>
    /// No proxy/firewall (default).
    /// </summary>
    /// <remarks><para>
    /// Connects directly to a server.
    /// </para></remarks>
    None = 0,

    /// <summary>
    /// Proxy/firewall of SOCKS version 4 server (no authentication available).
    /// </summary>
    /// <remarks><para>
    /// Connects through SOCKS version 4.
    /// </para></remarks>
    Socks4,
    
    /// <summary>
    /// Proxy/firewall of SOCKS version 4a server (no authentication available).
    /// </summary>
    /// <remarks><para>
    /// Connects through SOCKS version 4a.
    /// </para></remarks>
    Socks4a,
    
    /// <summary>
    /// Proxy/firewall of SOCKS version 5 server (supports authentication).
    /// </summary>
    /// <remarks><para>
    /// Connects through SOCKS version 5.
    /// </para></remarks>
    Socks5,

    /// <summary>
    /// SSL-HTTP tunneled firewall/proxy (only SSL-HTTP tunnel without authentication available).
    /// </summary>
    /// <remarks><para>
    /// Connects through an HTTP proxy.
    /// </para></remarks>
    HttpConnect,

    /// <summary>
    /// FTP proxy of type "site hostname" (no authentication available).
    /// </summary>
    FtpSite,

    /// <summary>
    /// FTP proxy of type "user user@hostname[:port]" (no authentication available).
    /// </summary>
    FtpUser,

    /// <summary>
    /// Open FTP proxy of type "user hostname[:port]" (no authentication available).
    /// </summary>
    FtpOpen,

    /// <summary>
    /// Proxy/firewall of type "user anonymous@firewall[:port]" (no authentication available).
    /// </summary>
    /// <remarks><para>
    /// the Proxy.FireWall* parameters must be used to specify an additional firewall to be authorized through proxy
    /// </para></remarks>		
    FtpDoubleLogin,
  }
}
