/*
 * An internal enum of six members valued 0 through 5 by default.
 */
namespace egurq
{
	internal enum bxbck
	{
		anzun,
		rlepy,
		kvoca,
		dvrih,
		miooh,
		annbh
	}
}
