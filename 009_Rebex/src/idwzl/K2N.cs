/*
 * Defines WebSocket frame constants: masks for the three reserved header bits, the opcode values,
 * and two close status codes made by casting raw numbers to WebSocketCloseStatus.
 */
namespace idwzl
{
	using System;

	using Rebex;
	using Rebex.Net;
	using Rebex.Security.Cryptography;

	// ---------------------------------------------------------------
	//  Enumerations
	// ---------------------------------------------------------------

	[Flags]
	internal enum FrameReservedBits : uint
	{
		/// <summary>
		/// Masks 0x40, 0x20 and 0x10 are the RSV1 to RSV3 bits of a frame's first byte, just below
		/// the FIN bit 0x80.
		/// </summary>
		Rsv1 = 0x00000040,
		Rsv2 = 0x00000020,
		Rsv3 = 0x00000010,
	}

	internal enum FrameOpcode : uint
	{
		Continuation = 0x00000000,
		Text = 0x00000001,
		Binary = 0x00000002,
		Close = 0x00000008,
		Ping = 0x00000009,
		Pong = 0x0000000A,
	}

	// ===============================================================
	//  Internal stuff in idwzl namespace
	// ===============================================================

	internal static class CloseStatusCodes
	{
		/// <summary>
		/// Both codes are plain integer casts, so they work even where WebSocketCloseStatus has no
		/// named member for them.
		/// </summary>
		public const WebSocketCloseStatus Reserved = (WebSocketCloseStatus)1004;
		public const WebSocketCloseStatus AbnormalClosure = (WebSocketCloseStatus)1006;
	}

}
