/*
 * Header bit masks and opcode values matching WebSocket frame wire values.
 */
using System;
using Rebex.Net;

namespace rennorex
{
	[Flags]
	internal enum WebSocketReservedBits : uint
	{
		Rsv1 = 0x40,
		Rsv2 = 0x20,
		Rsv3 = 0x10
	};

	internal enum WebSocketOpcode : uint
	{
		Continuation = 0,
		Text = 1,
		Binary = 2,
		/// <summary>
		/// Opcodes from 8 upward are control frames.
		/// </summary>
		Close = 8,
		Ping = 9,
		Pong = 10
	};
}
