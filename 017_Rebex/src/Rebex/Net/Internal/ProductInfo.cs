/*
 * Builds a fresh descriptor of constant Telnet product values on every call.
 */
namespace Rebex.Net.Internal;

internal static class ProductInfo
{
    public static ProductDescriptor GetProductInfo()
    {
        return new ProductDescriptor(ProductKind.Telnet, "Telnet", 9709, "8.0.9709", ".NET 9", ProductPlatform.NetCore);
    }
}
