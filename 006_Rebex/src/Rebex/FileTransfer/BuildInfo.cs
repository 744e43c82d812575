using System;

namespace Rebex.FileTransfer
{
	/// <summary>
	/// Static holder for the build identity; each GetVersion call builds a new ProductVersion from
	/// fixed values.
	/// </summary>
	internal static class BuildInfo
	{
		#region Build version

		/// <summary>
		/// Gets the Version instance associated with the current product build.
		/// </summary>
		/// <returns>Version instance.</returns>
		public static ProductVersion GetVersion()
		{
			// Build number 8943 matches the last part of the version string "7.0.8943".
			return new ProductVersion(
				BuildProduct.RebexDotNetFileTransfer,
				"FileTransfer",
				8943,
				"7.0.8943",
				".NET 5.0",
				VersionState.Production
				);
		}
		#endregion
	}
}
