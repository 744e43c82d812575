/*
 * Flags for the three reserved bits (RSV1 to RSV3) of a WebSocket frame's first header byte.
 */
using System;

namespace orzeg
{
	[Flags]
	internal enum WebSocketFrameFlags : uint
	{
		rsv1 = 0x40,
		rsv2 = 0x20,
		rsv3 = 0x10,
	}
}
