using System;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace jikdl
{
	/// <summary>
	/// Values match the reserved bits of the first header byte, below the FIN bit; they can be
	/// tested by masking that byte.
	/// </summary>
	[Flags]
	internal enum FrameFlags : uint
	{
		/// <summary>
		/// Bits 0x40, 0x20 and 0x10 are RSV1 to RSV3, so FIN (0x80) and the opcode nibble are not
		/// part of this set.
		/// </summary>
		Rsv1 = 0x40,
		Rsv2 = 0x20,
		Rsv3 = 0x10,
	}

	/// <summary>
	/// WebSocket frame opcodes.
	/// </summary>
	internal enum FrameOpcode : uint
	{
		/// <summary>
		/// Indicates a continuation frame of a fragmented message.
		/// </summary>
		Continuation = 0x0,
		/// <summary>
		/// Indicates a text message frame.
		/// </summary>
		Text = 0x1,
		/// <summary>
		/// Indicates a binary message frame.
		/// </summary>
		Binary = 0x2,
		/// <summary>
		/// Indicates a connection close control frame.
		/// </summary>
		Close = 0x8,
		/// <summary>
		/// Indicates a ping control frame.
		/// </summary>
		Ping = 0x9,
		/// <summary>
		/// Indicates a pong control frame.
		/// </summary>
		Pong = 0xA,
	}
}
