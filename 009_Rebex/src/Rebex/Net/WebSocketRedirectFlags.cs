using System;

namespace Rebex.Net
{
	/// <summary>
	/// Determines which parts of request should be copied when request is redirected.
	/// </summary>
	[Flags()]
	internal enum WebSocketRedirectFlags : uint
	{ // beware on clash with WebSocketFlags
		/// <summary>
		/// Do not copy headers.
		/// </summary>
		DoNotCopyHeaders = 0x10,

		/// <summary>
		/// Do not copy Authorization header.
		/// </summary>
		DoNotCopyAuthorizationHeader = 0x20,

		/// <summary>
		/// Do not copy Cookie header.
		/// </summary>
		DoNotCopyCookieHeader = 0x40
	}
}
