/*
 * An internal enum with the values 0, 2 and 4; 1 and 3 are unused.
 */
namespace egurq
{
	internal enum inxry
	{
		mvnjn = 0,
		lsybh = 2,
		oqvgq = 4
	}
}
