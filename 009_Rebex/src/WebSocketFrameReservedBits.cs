/*
 * Flag masks for the three reserved bits in a WebSocket frame's first header byte.
 */
using System;

[Flags]
internal enum WebSocketFrameReservedBits : uint
{
	Rsv1 = 0x40u,
	Rsv2 = 0x20u,
	Rsv3 = 0x10u
}
