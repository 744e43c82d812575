/*
 * Sparse internal enum without [Flags]: 2 and 7 to 14 are unnamed, and cqfdl is 15.
 */
namespace egurq;

internal enum ekddk
{
	htjxt = 0,
	wlruh = 1,
	hltye = 3,
	krndv = 4,
	ojrak = 5,
	kwdzx = 6,
	cqfdl = 0xF
}
