/*
 * Supplies a fixed ProductInfo for the file-transfer product targeting .NET Core 3.1.
 */
namespace FileTransfer.Versioning
{
  internal static class BuildInfo
  {
    public static ProductInfo Create()
    {
      return new ProductInfo(ProductKind.FileTransfer, "FileTransfer", 9119, "7.0.9119", ".NET Core 3.1", TargetPlatform.NetCore);
    }
  }
}
