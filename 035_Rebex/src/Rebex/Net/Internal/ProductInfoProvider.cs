/*
 * Returns a fixed ProductInfo built from constant values on every call.
 */
namespace Rebex.Net.Internal
{
          internal static class ProductInfoProvider
 {
 public static ProductInfo GetProductInfo()
 {
 return new ProductInfo(ProductFlags.Tls, "Tls", 9561, "7.0.9561", ".NET 5", TargetPlatform.NetCore);
 }
 }

 }
