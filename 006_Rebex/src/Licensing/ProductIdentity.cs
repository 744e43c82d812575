/*
 * Builds one fixed trial-licensed product description; each call returns a new instance.
 */
namespace Licensing;

internal static class ProductIdentity
{
   public static ProductInfo Create()
   {
      return new ProductInfo(Product.FileTransfer, "FileTransfer", 9147, "7.0.9147", ".NET 8.0", LicenseType.Trial);
   }
}
