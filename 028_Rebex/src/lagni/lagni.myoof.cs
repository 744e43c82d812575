/*
 * Two values, where rndfo is zero and so is the default.
 */
namespace lagni
{
	internal enum myoof
	{
		rndfo,
		rrood
	}
}
