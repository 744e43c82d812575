/*
 * Byte-backed enumeration whose values, one, three and four, are not contiguous.
 */
namespace telvetec;

enum xgwwr : byte
{
	khjch = 1,
	gsrur = 3,
	dqzwl = 4,
}
