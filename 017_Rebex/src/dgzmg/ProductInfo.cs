/*
 * Builds a fixed ifmfq record naming Telnet, build 8943, version 7.0.8943 and .NET 7.0.
 */
namespace dgzmg
{
	internal static class ProductInfo
	{
		public static ifmfq Create()
		{
			return new ifmfq((fymdm)8192, "Telnet", 8943, "7.0.8943", ".NET 7.0", (bowjb)1);
		}
	}
}
