/*
 * Three values numbered 0, 1 and 2.
 */
namespace grcdc
{
	internal enum jyade
	{
		nhshn = 0,
		pkqea = 1,
		mkaev = 2
	}
}
