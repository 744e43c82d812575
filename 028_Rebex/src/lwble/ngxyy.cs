/*
 * Lists two int members, ebarx 0 as the default and fauht 1.
 */
namespace lwble
{
	internal enum ngxyy : int {
		ebarx = 0,
		
		fauht,
	}
}
