/*
 * Returns a new yldma on each call, built from constants and values returned by bd.bt.
 */
using irekm;

internal static class BuildInfoProvider
{
	public static yldma GetBuildInfo()
	{
		return new yldma(
			ephwt.kenmf,
			bd.bt(34136),
			7983,
			bd.bt(34113),
			bd.bt(34124),
			jrgym.jbywi
		);
	}
}
