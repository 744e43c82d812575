/*
 * Create returns a new evxek built from fixed constants on each call.
 */
namespace wyysf
{
    internal static class ProductInfo
    {
        public static evxek Create()
        {
            // The number 9561 also appears as the last part of "7.0.9561".
            return new evxek((zrppy)8, "FileTransfer", 9561, "7.0.9561", ".NET Standard 2.0", (ruhjx)1);
        }
    }
}
