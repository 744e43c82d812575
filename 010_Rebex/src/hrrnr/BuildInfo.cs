/*
 * Builds a new bfzlr from fixed values on each call.
 */
namespace hrrnr;

internal static class BuildInfo
{
	public static bfzlr GetBuildInfo()
	{
		return new bfzlr(ouphx.ggyng, k.z(18881), 9148, k.z(18892), k.z(18901), rvred.wvsdq);
	}
}
