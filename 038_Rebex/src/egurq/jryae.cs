/*
 * Two internal int constants, 15 and 16, which the compiler inlines at every use site.
 */
namespace egurq;

internal static class jryae
{
	internal const int ugnib = 15;

	internal const int cpwwc = 16;
}
