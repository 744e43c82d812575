/*
 * Read extent: none, partial or full, numbered 0 to 2.
 */
namespace swhhl {
internal enum ReadMode : int {
	None =	0,
	Partial =	1,
	Full =	2,
}
}
