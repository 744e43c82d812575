/*
 * hrxbv starts at 1, so 0 names no member; mzrfh runs from 0 to 3.
 */
namespace egurq
{
	public enum hrxbv
	{
		vskfd = 1,
		nlewu
	}
	public enum mzrfh
	{
		lkevz,
		ehnyb,
		mpzfd,
		ztfjq
	}
}
