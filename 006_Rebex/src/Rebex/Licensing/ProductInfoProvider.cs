/*
 * Returns fixed product details; each call builds a new ProductInfo with the same values.
 */
namespace Rebex.Licensing {
  internal static class ProductInfoProvider {
    public static ProductInfo GetProductInfo() {
      // The argument 9709 matches the last part of the version string.
      return new ProductInfo(
        ProductKind.FileTransfer, "FileTransfer", 9709,
        "8.0.9709", ".NET 8", ProductEdition.Professional);
    }
  }
}
