/*
 * Builds a product version description entirely from hard-coded constants, with no input.
 */
namespace ProductInformation
{
	internal static class ProductInfoFactory
	{
		/// <summary>
		/// Each call returns a new instance holding identical values.
		/// </summary>
		public static ProductVersionInfo Create()
		{
			return new ProductVersionInfo(ProductKind.FileTransfer, "FileTransfer", 9649, "7.0.9649", ".NET Standard 2.1", TargetPlatform.NetStandard);
		}
	}
}
