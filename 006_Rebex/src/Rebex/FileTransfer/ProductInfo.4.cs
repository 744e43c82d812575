/*
 * Returns a new hard-coded signature for the file-transfer product, including its version string
 * and target runtime.
 */
using Rebex;

namespace Rebex.FileTransfer
{
	internal static class ProductInfo
	{
		public static ProductSignature GetSignature()
		{
			return new ProductSignature(ProductKind.FileTransfer, "FileTransfer", 9797, "8.0.9797", ".NET Core 3.1", ProductFlags.Default);
		}
	}
}
