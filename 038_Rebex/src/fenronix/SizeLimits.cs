/*
 * Two integer size limit constants that differ by one.
 */
using Rebex.Security.Certificates;

namespace fenronix
{
	internal static class SizeLimits
	{
		internal const int LowLimit = 15;

		internal const int HighLimit = 16;
	}
}
