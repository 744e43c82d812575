/*
 * Builds a new ProductVersion from constant values on every call.
 */
namespace Rebex
{
	internal static class AssemblyVersionInfo
	{
		public static ProductVersion GetVersion() => new ProductVersion(ProductKind.Common, "Common", 9797, "8.0.9797", ".NET 8", ReleaseKind.Release);
	}
}
