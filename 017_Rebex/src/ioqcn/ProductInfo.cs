/*
 * Returns a new product descriptor with fixed Telnet name, build number and version strings.
 */
namespace ioqcn {
    internal static class ProductInfo {
        public static aoqjx GetProductInfo() => new aoqjx(pndsr.cwdfg, "Telnet", 8755, "7.0.8755", ".NET 8.0", cbcdu.zuxsr);
    }
}
