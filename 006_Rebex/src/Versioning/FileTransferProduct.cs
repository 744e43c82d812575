/*
 * Returns hard-coded metadata describing one product, with no inputs or shared state.
 */
namespace Versioning
{
    using Common;
    using System;

    internal static class FileTransferProduct
    {
        public static ProductInfo GetInfo()
        {
            // A new ProductInfo is built on each call; the third argument equals the version
            // string's last part.
            return new ProductInfo(ProductId.FileTransfer, "FileTransfer", 9209, "7.0.9209", ".NET Framework 3.5 SP1", ReleaseKind.Version);
        }
    }
}
