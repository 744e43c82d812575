/*
 * A byte-backed enum valued 0, 1, 2 and 0xFF (255).
 */
namespace egurq
{
	internal enum iqnqw : byte
	{
		ymino = 0,
		muwrt = 1,
		pfaxa,
		sypgf = 0xFF
	}
}
