/*
 * Option keys numbered 1 to 7, passed to ppmwp.mirxn together with a fallback value.
 */
using Rebex.Security;

namespace idwzl
{
	internal enum qoqws
	{
		rgxgl = 1,
		pdans = 2,
		vztrz = 3,
		wreux = 4,
		bunox = 5,
		ubcbs = 6,
		xmogt = 7
	}
}
