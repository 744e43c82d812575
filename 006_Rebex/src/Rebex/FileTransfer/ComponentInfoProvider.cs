/*
 * Returns a new ComponentInfo on each call, filled only with constant values for the FileTransfer
 * product.
 */
namespace Rebex.FileTransfer {
  internal static class ComponentInfoProvider {
    public static Rebex.ComponentInfo GetComponentInfo() {
      return new Rebex.ComponentInfo(
        Rebex.Product.FileTransfer,
        "FileTransfer",
        9391,
        "7.0.9391",
        ".NET 6",
        Rebex.ProductType.Production);
    }
  }
}
