/*
 * Builds a hard-coded version record for a file-transfer product built for .NET Framework 4.6
 * through 4.8.
 */
namespace ProductInformation
{
    internal static class AssemblyProductInfo
    {
        public static ProductVersionInfo Create()
        {
            return new ProductVersionInfo(ProductKind.FileTransfer, "FileTransfer", 9313, "7.0.9313", ".NET Framework 4.6-4.8", TargetPlatform.NetFramework);
        }
    }
}
