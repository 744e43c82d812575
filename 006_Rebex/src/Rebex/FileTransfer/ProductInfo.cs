/*
 * Each call builds a new fixed product record for the file transfer component.
 */
namespace Rebex.FileTransfer
{
	internal static class ProductInfo
	{
		public static Rebex.LocalProduct GetLicense()
		{
			// The build number 9820 repeats the last part of the version string.
			return new Rebex.LocalProduct(
				Rebex.ProductKind.FileTransfer,
				"FileTransfer",
				9820,
				"8.0.9820",
				".NET 9",
				Rebex.ProductEdition.Standard
				);
		}
	}
}
