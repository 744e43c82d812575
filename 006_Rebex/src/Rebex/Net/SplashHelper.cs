/// <summary>
/// Creates version-information instance for the Rebex File Transfer product.
/// </summary>
namespace Rebex.Net
{
	static class SplashHelper
	{
		public static SplashInfo GetSplashInfo()
		{
			// Each call builds a new instance from fixed values; changing a release means editing
			// these literals.
			return new SplashInfo(
				major: 8,
				productName: "FileTransfer",
				buildNumber: 8372,
				releaseCode: "R6.10",
				netVersions: ".NET 4.0-4.8",
				nugetType: NuGetType.FullLicense
				);
		}
	}
}
