/*
 * Reports one fixed product descriptor, built as a new instance on every call.
 */
namespace Rebex.Versioning
{
	internal static class ProductVersionInfo
	{
		public static ProductDescriptor GetProduct()
		{
			return new ProductDescriptor(ProductId.FileTransfer, "FileTransfer", 9709, "8.0.9709", ".NET Core 3.1", PlatformKind.NetCore);
		}
	}
}
