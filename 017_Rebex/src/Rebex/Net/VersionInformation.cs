namespace Rebex.Net
{
	/// <summary>
	/// Contains additional information about the current version of the component.
	/// </summary>
	internal static class VersionInformation
	{
		/// <summary>
		/// Gets a <see cref="ProductRelease"/> object that contains information about this release of the component.
		/// </summary>
		/// <returns>
		/// A <see cref="ProductRelease"/> object that specifies the product ID, version number, target framework name, and
		/// licensing mode.
		/// </returns>
		public static ProductRelease GetReleaseInfo()
		{
			// The build number passed separately must match the last part of the version string,
			// 9313 in "7.0.9313"; update both together when releasing.
			return new ProductRelease(ProductFlags.Telnet, "Telnet", 9313, "7.0.9313", ".NET Standard 2.1", LicenseKind.Trial);
		}
	}
}
