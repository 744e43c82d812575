/*
 * Supplies constant license details for the file transfer component on request.
 */
using Rebex;

namespace Rebex.FileTransfer
{
    internal static class ProductLicense
	{
		public static LicenseInformation GetLicenseInformation()
		{
			// Each call builds a new object from the same fixed arguments.
			return new LicenseInformation(LicenseComponent.FileTransfer, $"FileTransfer", 9048, $"7.0.9048", $".NET Standard 2.0", LicenseProduct.FileTransfer);
		}
	}
}
