/*
 * Returns a bqzqk built only from constant FileTransfer and .NET Core 3.1 values.
 */
namespace siisi
{
    internal static class ProductInfoProvider
    {
        public static bqzqk GetProductInfo()
        {
            // Each call builds a new bqzqk instance.
            return new bqzqk(igepg.FileTransfer, "FileTransfer", 9147, "7.0.9147", ".NET Core 3.1", gkdbo.Netcoreapp_v31);
        }
    }
}
