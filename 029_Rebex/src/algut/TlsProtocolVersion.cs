/*
 * Version codes held in two bytes, for example kfjwo = 771 = 0x0303; bdrvm = 0 is the default.
 */
using Rebex.Common;

namespace algut;

internal enum TlsProtocolVersion : ushort
{
	bdrvm = 0,
	zbrnx = 769,
	wyazk = 770,
	kfjwo = 771,
	xjhci = 772
}
