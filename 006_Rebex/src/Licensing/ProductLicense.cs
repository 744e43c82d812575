/*
 * Returns one fixed set of product license details; nothing is read at runtime.
 */
namespace Licensing
{
	internal static class ProductLicense
	{
		public static LicenseInfo GetLicenseInfo()
		{
			// Each call builds a new instance.
			return new LicenseInfo(
					ProductKind.FileTransfer,
					"FileTransfer",
					9649,
					"7.0.9649",
					".NET 9",
					LicenseEdition.Regular);
		}
	}
}
