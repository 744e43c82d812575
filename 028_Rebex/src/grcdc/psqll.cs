/*
 * Two values, aenci zero and cdkyd one, used as the argument of stzhq.bscbb.
 */
namespace grcdc
{
	internal enum psqll
	{
		aenci,
		cdkyd
	}
}
