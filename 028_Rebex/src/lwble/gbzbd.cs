/*
 * Fixes four members to explicit values 0 through 3, so cowic is the default.
 */
namespace lwble
{
	internal enum gbzbd {
		cowic = 0,
		sdgpi = 1,
		egutb = 2,
		egaqa = 3,
	}
}
