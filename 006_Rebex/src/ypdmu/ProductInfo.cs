/*
 * Supplies fixed product details, building a new object on every call.
 */
namespace ypdmu
{
    internal static class ProductInfo
    {
        public static hdsso GetProductInfo()
        {
            // Build number 8943 repeats the last part of the version string.
            return new hdsso(gllso.FileTransfer, "FileTransfer", 8943, "7.0.8943", ".NET Framework 4.6-4.8", hprir.Net);
        }
    }
}
