/*
 * Builds fixed license details for the FileTransfer product, version 7.
 */
namespace Rebex
{
	internal static class ProductInfo
	{
		/// <summary>
		/// Each call returns a new instance holding the same values.
		/// </summary>
		public static REBEX_LICENSE GetLicenseInfo()
			=> new REBEX_LICENSE(
				PRODUCT_ID.FILETRANSFER,
				"FileTransfer",
				9448,
				"7.0.9448",
				".NET 9",
				REBEX_VERSION.VER7);
	}
}
