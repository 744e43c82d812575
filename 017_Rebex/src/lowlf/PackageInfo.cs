/*
 * Creates a new Package2 describing the Telnet product from fixed values on each call.
 */
namespace lowlf
{
	internal static class PackageInfo
	{
		internal static Package2 Create()
		{
			Package2 result = new Package2(ProductKind.Telnet, "Telnet", 9673, "8.0.9673", ".NET 7", PackageSourceType.NetAssembly);
			return result;
		}
	}
}
