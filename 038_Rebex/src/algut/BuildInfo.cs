/*
 * Reports fixed version details for this build.
 */
namespace algut
{
	internal static class BuildInfo
	{
		public static amwtr GetVersionInfo()
		{
			// Each call builds a new record.
			return new amwtr(qwkbb.ogmxn, "Common", 9483, "8.0.9483", ".NET 8", kpaga.yvokk);
		}
	}
}
