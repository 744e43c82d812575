/*
 * Builds a new product-information record from fixed values on every call.
 */
namespace apmjh
{
	internal static class ProductInfoProvider
	{
		public static fmgbe GetProductInfo()
		{
			return new fmgbe(
				lnnri.ZalreNo,
				"FileTransfer",
				9391,
				"7.0.9391",
				".NET Framework 4.0-4.8",
				cgslj.Trial);
		}
	}
}
