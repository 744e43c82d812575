/*
 * Builds product information for FileTransfer on .NET Standard 2.1; each call returns a new object
 * made from the same constants, with no shared state.
 */
namespace normerel
{
	#pragma warning disable 1591

	internal static class ProductInfoFactory
	{
		/// <summary>
		/// Creates a new product information.
		/// </summary>
		/// <returns>The created product information.</returns>
		public static ProductInformation getInfo()
		{
			const ProductPlatforms platforms = ProductPlatforms.NetCore21;
			const Product product = Product.FileTransfer;
			const string productName = "FileTransfer";
			// Equals the last part of the version string below, so edit both together.
			const int productVersion = 9083;
			const string productVersionString = "7.0.9083";
			const string platformName = ".NET Standard 2.1";

			// Arguments are positional, with platforms passed last.
			return new ProductInformation(product, productName, productVersion, productVersionString, platformName, platforms);
		}
	}

	#pragma warning restore 1591
}
