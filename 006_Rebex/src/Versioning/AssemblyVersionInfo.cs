using Rebex;

namespace Versioning
{
	/// <summary>
	/// Houses version information of Rebex.FileTransfer.dll.
	/// </summary>
	static class AssemblyVersionInfo
	{
		/// <summary>
		/// Returns version information of Rebex.FileTransfer.dll.
		/// </summary>
		public static ProductVersionInfo GetVersionInfo()
		{
			// Each call builds a new ProductVersionInfo; the build number 9391 matches the last
			// part of the version text "7.0.9391".
			return new ProductVersionInfo(ProductKind.FileTransfer, "FileTransfer", 9391, "7.0.9391", ".NET Framework 4.6-4.8", ProductVariant.None);
		}
	}
}
