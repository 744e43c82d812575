/*
 * Fixes four int members to 0 through 3, so lzyik is the default.
 */
namespace lwble
{
	internal enum oqxoz : int {
		lzyik = 0,

		ufcke = 1,

		htjnq = 2,

		okfzq = 3,
	}
}
