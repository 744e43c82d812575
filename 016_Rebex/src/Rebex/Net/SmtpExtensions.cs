using System;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Specifies SMTP extensions supported by the client or server.
	/// </summary>
	[Flags]
	public enum SmtpExtensions : long
	{
		///<summary>
		/// Implements the PIPELINING SMTP extension. Described in RFC 2920.
		/// </summary>
		Pipelining = 1L,

		///<summary>
		/// Implements the CHUNKING SMTP extension. Described in RFC 3030.
		/// </summary>
		Chunking = 2L,

		///<summary>
		/// Implements the BINARYMIME SMTP extension. Described in RFC 3030.
		/// </summary>
		BinaryMime = 4L,

		///<summary>
		/// Implements the 8BITMIME SMTP extension. Described in RFC 1652.
		/// </summary>
		EightBitMime = 8L,

		///<summary>
		/// Implements the ETURN SMTP extension. Described in RFC 1985.
		/// </summary>
		EnhancedTurn = 65536L,

		///<summary>
		/// Implements the ENHANCEDSTATUSCODES SMTP extension. Described in RFC 2034.
		/// </summary>
		EnhancedStatusCodes = 131072L,

		///<summary>
		/// Implements the DSN SMTP extension. Described in RFC 3461.
		/// </summary>
		DeliveryStatusNotifications = 262144L,

		///<summary>
		/// Implements the SIZE SMTP extension. Described in RFC 1870.
		/// </summary>
		MessageSizeDeclaration = 524288L,

		///<summary>
		/// Implements the STARTTLS SMTP extension. Described in RFC 2487.
		/// </summary>
		ExplicitSecurity = 1048576L,

		/// <summary>
		/// Implements all SMTP extensions.
		/// </summary>
		All = Pipelining | Chunking | BinaryMime | EightBitMime | EnhancedTurn | EnhancedStatusCodes | DeliveryStatusNotifications | MessageSizeDeclaration | ExplicitSecurity
	}
}
