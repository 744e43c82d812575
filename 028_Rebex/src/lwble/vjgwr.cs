/*
 * Numbers four int members from sqofx 0 to kgegn 3.
 */
namespace lwble
{
	internal enum vjgwr : int {
		sqofx=0,
		
		zhvva,
		
		ykyrj,
		
		kgegn,
	}
}
