/*
 * Public flags made of dmbhf = 1 and single bits from 65536 (1 << 16) to 1048576 (1 << 20).
 */
using Rebex.Common;

namespace algut;

[System.Flags]
public enum kxnza : int
{
	iorld = 0,
	dmbhf = 1,
	gimrz = 65536,
	zudcp = 131072,
	sezwh = 262144,
	ditrg = 524288,
	kairn = 1048576
}
