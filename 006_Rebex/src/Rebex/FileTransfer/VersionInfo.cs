/*
 * Returns the product's edition, name, build number, version string, target framework and release
 * kind as one fixed record.
 */
namespace Rebex.FileTransfer
{
	internal static class VersionInfo
	{
		public static ProductVersionInfo GetVersionInfo()
		{
			return new ProductVersionInfo(ProductEdition.FileTransfer, "FileTransfer", 8943, "7.0.8943", ".NET 6.0", BuildKind.Release);
		}
	}
}
