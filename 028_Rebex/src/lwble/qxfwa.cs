/*
 * Stores five members in a byte, from 1 to 5; none is 0, so default(qxfwa) has no name.
 */
namespace lwble
{
	internal enum qxfwa : byte {
		vqlna = 1,
		
		msjdy = 2,
		
		ugnyq = 3,
		
		xhuuv = 4,
		
		huqlb = 5,
	}
}
