/*
 * Returns a fixed Telnet product description, built anew from literal values on each call.
 */
namespace sdblv {

    internal static class ProductInfo {

        public static wshxt GetProductInfo() {
            return new wshxt((djcka)8192, "Telnet", 8708, "R5.14", ".NET Compact Framework 3.5", (mjzoo)1);
        }
    }
}
