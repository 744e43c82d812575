/*
 * Declares WebSocket frame opcodes and reserved header bits.
 */
using System;
using Rebex.IO;
using System.Diagnostics.CodeAnalysis;
using Rebex.Net;
using System.Security.Cryptography;

namespace ekzwm {
	/// <summary>
	/// Frame type
	/// </summary>
	enum FrameType : uint {
		Continuation = 0x0000,
		Text = 0x0001,
		Binary = 0x0002,
		Close = 0x0008,
		Ping = 0x0009,
		Pong = 0x000A,
	}

	/// <summary>
	/// Reserved bits combine as flags; at 0x10–0x40 they never overlap opcodes, which stay below
	/// 0x10.
	/// </summary>
	[Flags]
	enum FrameFlags : uint {
		// reserved
		Reserved1 = 0x40,
		// reserved
		Reserved2 = 0x20,
		// reserved
		Reserved3 = 0x10,
	}
}
