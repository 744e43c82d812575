/*
 * Compile-time constants, so code that references them embeds these values when it is compiled.
 */
namespace vpgeh
{
	internal static class PlatformConstants
	{
		internal const int TargetVersion = 15;
		internal const int TargetBuild = 16;
	}
}
