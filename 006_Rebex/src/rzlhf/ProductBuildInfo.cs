/*
 * Each call builds a new qcmmf purely from constants, such as build 9649 and version "7.0.9649".
 */
namespace rzlhf
{
    internal static class ProductBuildInfo
    {
        public static qcmmf Create()
        {
            return new qcmmf(hwtvp.FileTransfer, "FileTransfer", 9649, "7.0.9649", ".NET Core 3.1", vpqes.NetCore);
        }
    }
}
