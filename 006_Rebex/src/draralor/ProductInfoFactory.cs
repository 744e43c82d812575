/*
 * Returns a new tdkyh built from the same fixed constants on each call.
 */
namespace draralor
{
    internal static class ProductInfoFactory
    {
        public static tdkyh Create()
        {
            return new tdkyh((kuoxf)8, "FileTransfer", 7733, "R5.1", ".NET 4.0-4.8", (xcqkq)2);
        }
    }
}
