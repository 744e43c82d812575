/*
 * Supplies fixed, redistributable license details for one product component.
 */
namespace Licensing
{
	internal static class ProductInfo
	{
		public static LicenseInfo GetLicenseInfo()
		{
			// Each call returns a new instance built from constant values.
			return new LicenseInfo(ProductComponent.FileTransfer, "FileTransfer", 8930, "R5.16", ".NET Compact Framework 3.5", LicenseKind.Redist);
		}
	}
}
