/*
 * Returns a new ProductInfo built only from constants: a flags value, the "Telnet" name, a number,
 * labels and a size-optimized build mode.
 */
namespace Rebex.Net.TelnetInternals
{
	internal static class ProductInfoProvider
	{
		public static ProductInfo GetProductInfo()
		{
			ProductFlags flags = (ProductFlags)8192;
			ProductInfo result = new ProductInfo(flags, "Telnet", 8813u, "R5.15", ".NET Compact Framework 3.5", BuildMode.modSizeOptim);
			return result;
		}
	}
}
