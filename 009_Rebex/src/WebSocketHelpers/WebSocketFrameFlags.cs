using System;

namespace WebSocketHelpers
{
	/// <summary>
	/// Flags of <see cref="WebSocketFrame"/>.
	/// </summary>
	[Flags]
	internal enum WebSocketFrameFlags : uint
	{
		/// <summary>
		/// Reserved for future use.
		/// </summary>
		Reserved1 = 0x40,

		/// <summary>
		/// Reserved for future use.
		/// </summary>
		Reserved2 = 0x20,

		/// <summary>
		/// Reserved for future use.
		/// </summary>
		Reserved3 = 0x10,
	}
}
