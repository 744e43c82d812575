namespace Licensing
{
	internal static class LicensingHelper
	{
		/// <summary>
		/// Returns fixed values; build 8865 must match the version's last part, "7.0.8865".
		/// </summary>
		public static LicenseInfo GetLicenseInfo()
		{
			// (type, productname, built, version, platform, features)
			return new LicenseInfo(LicenseType.Trial, "FileTransfer", 8865, "7.0.8865", ".NET Standard 2.0", LicenseFeatures.Core);
		}
	}
}
