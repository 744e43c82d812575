/*
 * Unsigned 16-bit codes, each read as two bytes, for example bbkie = 1025 = 0x0401.
 */
using Rebex.Common;

namespace algut;

internal enum kgjdw : ushort
{
	ngvia = 0,
	bbkie = 1025,
	kugef = 1281,
	hqlhw = 1537,
	sjlgw = 1027,
	iofkv = 1283,
	wwibk = 1539,
	ganzh = 2055,
	rvroa = 2056,
	zxtjw = 513,
	oqprs = 515,
	lawrc = 514
}
