/*
 * Supplies a fixed version record for the file transfer product.
 */
using Rebex;

namespace Rebex.FileTransfer
{
	internal static class ProductInfo
	{
		public static ProductVersionAttribute GetVersion()
		{
			// Each call builds a new attribute from the same constant values.
			return new ProductVersionAttribute(
				Product.FileTransfer,
				"FileTransfer",
				9709,
				"8.0.9709",
				".NET Framework 3.5 SP1",
				ProductBuild.Release
			);
		}
	}
}
