/*
 * Returns fixed product details for a FileTransfer release build targeting .NET 5; build number
 * 9649 matches the version's third part.
 */
using System.Runtime.CompilerServices;

namespace Versioning
{
    internal static class ProductInfoProvider
    {
        public static ProductInfo GetProductInfo()
		{
			return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 9649, "7.0.9649", ".NET 5", BuildKind.Release);
		}
    }
}
