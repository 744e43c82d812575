/*
 * Supplies fixed product details as a new zyurv on every call.
 */
namespace orajx
{
    internal static class ProductInfo
    {
        public static zyurv Create()
        {
            return new zyurv((bazrt)8, "FileTransfer", 9119, "7.0.9119", ".NET 6.0", (qapnn)1);
        }
    }
}
