/*
 * Four values numbered from zero, jxmmc to tkcxi.
 */
namespace grcdc
{
	internal enum zgjgo
	{
		jxmmc = 0,
		mlmpd,
		urnog,
		tkcxi
	}
}
