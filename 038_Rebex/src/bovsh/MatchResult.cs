/*
 * Three match outcomes that take the implicit values 0, 1 and 2.
 */
namespace bovsh
{
	internal enum MatchResult
	{
		Result0,
		Result1,
		Result2
	}
}
