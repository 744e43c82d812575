/*
 * Bit flags with a zero member, jtrrq, and four single-bit members from 0x1 to 0x8.
 */
using System;

namespace grcdc
{
	[Flags]
	internal enum bioqx
	{
		jtrrq = 0x0000,
		hdxud = 0x0001,
		cyxqp = 0x0002,
		eqdlw = 0x0004,
		aptny = 0x0008
	}
}
