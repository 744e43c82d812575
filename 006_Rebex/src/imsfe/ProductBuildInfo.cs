/*
 * Supplies constant build details; each call builds a new zrnrt from fixed values.
 */
namespace imsfe
{
    internal static class ProductBuildInfo
    {
        public static zrnrt GetBuildInfo()
        {
            return new zrnrt(cfgwq.FileTransfer, "FileTransfer", 8657, "7.0.8657", ".NET 6.0", trmev.NetCore);
        }
    }
}
