namespace Rebex
{
	/// <summary>
	/// Internal type that stores metadata about the product.
	/// </summary>
	internal static class Product
	{
		/// <summary>
		/// Allocates a fresh ProductInfo per call; the returned values are fixed at compile time.
		/// </summary>
		public static ProductInfo GetInfo()
		{
			// Build number 9391 matches the last part of the version string "7.0.9391".
			return new ProductInfo(
				code: ProductCode.FileTransfer,
				productName: "FileTransfer",
				buildNumber: 9391,
				version: "7.0.9391",
				target: ".NET Standard 2.1",
				type: ProductType.Standard);
		}
	}
}
