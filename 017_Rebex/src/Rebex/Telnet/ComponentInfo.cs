/*
 * Returns a new package description built from fixed values on each call.
 */
namespace Rebex.Telnet
{
	internal static class ComponentInfo
	{
		public static PackageSpec GetPackageSpec()
		{
			return new PackageSpec(
				PackageType.SourceCode, "Telnet", 9147, "7.0.9147", ".NET 5.0", PackageFlags.Professional);
		}
	}
}
