/*
 * Returns a fixed version record for the "Common" component: build 8816, version "7.0.8816",
 * targeting .NET 8.0.
 */
namespace fxvfh
{
	internal static class ComponentVersionInfo
	{
		public static bovyq GetVersionInfo()
		{
			return new bovyq(bhahx.zbdyg, "Common", 8816, "7.0.8816", ".NET 8.0", utpng.nmvqz);
		}
	}
}
