/*
 * Holds two integer constants, 15 and 16, which are copied into each use at compile time.
 */
namespace Rebex.IO.Compression
{
	internal static class SRI
	{
		internal const int Q = 15;
		internal const int B = 16;
	}
}
