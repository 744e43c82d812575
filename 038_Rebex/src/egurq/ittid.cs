/*
 * Internal enum with values 0, 1, 2, 4, 6 and 7; qkliq follows yrnac implicitly as 7.
 */
namespace egurq;

internal enum ittid
{
	iyqag,
	bpzog,
	qboax,
	fsyue = 4,
	yrnac = 6,
	qkliq
}
