/*
 * Flag masks for RSV1 to RSV3, bits 0x40, 0x20, 0x10 of a frame's first byte.
 */
using System;

namespace tvlvc
{
	[Flags]
	internal enum FrameReservedBits : uint
	{
		Rsv1 = 64U,
		Rsv2 = 32U,
		Rsv3 = 16U
	}
}
