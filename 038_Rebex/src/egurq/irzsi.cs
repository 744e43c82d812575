/*
 * ushort enum: ekawr is 0, then five codes 0x100 to 0x104, each with high byte 1.
 */
namespace egurq;

internal enum irzsi : ushort
{
	ekawr = 0,
	rktwr = 0x100,
	qpias = 0x101,
	yhsep = 0x102,
	dslbt = 0x103,
	ledio = 0x104
}
