using System;
using System.ComponentModel;

namespace Rebex.Net
{
	/// <summary>
	/// Available implicit security extensions.
	/// </summary>
  [Flags]
	public enum FtpSecureUpgradeType
	{
    /// <summary>
    /// Standard TLS AUTH extension (TLS 1.0, no version downgrade).
    /// </summary>
    TLS = 0x01,

    /// <summary>
    /// Standard TLS AUTH extension (any TLS, TLS 1.0 tried first).
    /// </summary>
    SSL = 0x02,

    /// <summary>
    /// Standard TLS AUTH (any TLS, SSL 3.0 tried first).
    /// </summary>
    Any = 0x03,

    /// <summary>
    /// Tumbleweed SSL upgrade (server first, not tried if "Any" is set).
    /// </summary>
    [Obsolete("This upgrade type is no longer supported. Use standard TLS instead.", true)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    TumbleweedTunnel = 0x04,
	}
}
