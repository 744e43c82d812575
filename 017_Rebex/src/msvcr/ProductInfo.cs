/*
 * Builds an nkjdc for the Telnet product, passing build 9119, version "7.0.9119" and ".NET 7.0".
 */
namespace msvcr
{
	internal static class ProductInfo
	{
		public static nkjdc Create()
		{
			return new nkjdc(adurn.dbdvm, "Telnet", 9119, "7.0.9119", ".NET 7.0", deqow.zsdqs);
		}
	}
}
