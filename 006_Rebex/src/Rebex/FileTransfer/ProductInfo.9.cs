/*
 * Returns a fixed product record: FileTransfer, version 7.0.8943, targeting .NET 7.0.
 */
namespace Rebex.FileTransfer
{
	internal static class ProductInfo
	{
		public static ifmfq GetProductInfo()
		{
			return new ifmfq(fymdm.NETCoreApp, "FileTransfer", 8943, "7.0.8943", ".NET 7.0", bowjb.ifemn);
		}
	}
}
