/*
 * Lists three int members, xpqvh 0, nkkrt 1 and ofhud 2.
 */
namespace lwble
{
	internal enum vjiaj : int {
		xpqvh,
		
		nkkrt,
		
		ofhud,
	}
}
