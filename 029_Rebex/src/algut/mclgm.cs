/*
 * Flags where zlmum = 31 is the OR of all five single bits, 1 | 2 | 4 | 8 | 16.
 */
using Rebex.Common;

namespace algut;

[System.Flags]
internal enum mclgm : int
{
	aqkuv = 0,
	gxrlt = 1,
	dsvxf = 2,
	ghgdp = 4,
	jxmju = 8,
	cgioe = 16,
	zlmum = 31
}
