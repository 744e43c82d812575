namespace Rebex
{
	/// <summary>
	/// Provides build information about this assembly.
	/// </summary>
	internal static class ProductInfoProvider
	{
		/// <summary>
		/// Gets the product information of this build.
		/// </summary>
		public static ProductInfo GetProductInfo()
		{
			// Every build value is a fixed literal, so each release must edit this line to report
			// correctly.
			return new ProductInfo(ProductFamily.FileTransfer, "FileTransfer", 6391, "2017 R4", ".NET 4.0-4.7", ReleaseChannel.Release);
		}
	}
}
