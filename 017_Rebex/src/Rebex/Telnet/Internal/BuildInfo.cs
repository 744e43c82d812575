/*
 * Supplies fixed product metadata for the Telnet component, building a new record on each call.
 */
namespace Rebex.Telnet.Internal {
    static class BuildInfo {
        public static ProductInfo GetProductInfo() {
            return new ProductInfo(ProductComponents.Telnet, "Telnet", 9209, "7.0.9209", ".NET Standard 2.1", BuildKind.Development);
        }
    }
}
