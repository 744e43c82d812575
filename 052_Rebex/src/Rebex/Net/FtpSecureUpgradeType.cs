using System;

namespace Rebex.Net
{
	/// <summary>
	/// Specifies the types of TLS protocols to use.
	/// </summary>
	[Flags]
	public enum FtpSecureUpgradeType
	{
		/// <summary>
		/// Transport Layer Security.
		/// </summary>
		/// <remarks>
		/// This is the most secure protocol available.
		/// </remarks>
		TLS = 1,

		/// <summary>
		/// Secure Sockets Layer.
		/// </summary>
		/// <remarks>
		/// SSL2 and SSL3 are less secure than TLS1.0, but provides compatibility
		/// with other clients.
		/// </remarks>
		SSL = 2,

		/// <summary>
		/// Any secure layer.
		/// </summary>
		Any = TLS|SSL
	}
}
