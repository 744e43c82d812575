/*
 * Seven sequential values numbered 0 to 6, with wkbfz as the default.
 */
namespace ipksn
{
	internal enum fjnkr
	{
		wkbfz = 0,
		hlyfv,
		lvlfs,
		sdrfd,
		biyhd,
		dcfzm,
		hknsp
	}
}
