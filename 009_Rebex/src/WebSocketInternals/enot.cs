/*
 * Defines the RFC 6455 frame opcodes and the reserved-bit flags found in a WebSocket frame header.
 */
using System;

namespace WebSocketInternals
{
	internal enum FrameOpcode : uint
	{
		Continuation = 0x0,
		Text = 0x1,
		Binary = 0x2,
		Close = 0x8,
		Ping = 0x9,
		Pong = 0xA
	}

	[Flags()]
	internal enum FrameReservedBits : uint
	{
		/// <summary>
		/// These masks apply to the first header byte, where the three reserved bits sit below the
		/// 0x80 FIN bit and above the four opcode bits.
		/// </summary>
		Rsv1 = 0x40,
		Rsv2 = 0x20,
		Rsv3 = 0x10
	}
}
