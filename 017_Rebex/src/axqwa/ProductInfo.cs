/*
 * Returns a new lozqe built from the same constant Telnet product values on every call.
 */
namespace axqwa
{
    internal static class ProductInfo
    {
        public static lozqe GetProductInfo()
        {
            return new lozqe((zkscu)8192, "Telnet", 9820, "8.0.9820", ".NET Standard 2.1", (xdxkm)1);
        }
    }
}
