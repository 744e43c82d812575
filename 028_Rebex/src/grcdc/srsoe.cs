/*
 * Two values, jtgyx zero and vjdzw one.
 */
namespace grcdc
{
	internal enum srsoe
	{
		jtgyx = 0,
		vjdzw
	}
}
