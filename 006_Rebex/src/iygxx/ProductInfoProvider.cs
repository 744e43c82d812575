/*
 * Returns a new erkmp filled only with constant product and runtime values.
 */
namespace iygxx
{
	internal static class ProductInfoProvider
	{
		public static erkmp GetProductInfo()
		{
			return new erkmp(vrpwn.FileTransfer, "FileTransfer", 9119, "7.0.9119", ".NET 9.0", hykqb.CoreCLR);
		}
	}
}
