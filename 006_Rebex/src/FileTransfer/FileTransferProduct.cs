/*
 * Supplies the product's identifying details as one fixed, hard-coded description.
 */
namespace FileTransfer {

  internal static class FileTransferProduct {

    public static ProductInfo GetProductInfo() {

      // Each call builds a new instance from the same constant values.
      return new ProductInfo(ProductFamily.FileTransfer, "FileTransfer", 9272, "R5.18", ".NET Compact Framework 3.5", ProductEdition.Standard);
    }

  }
}
