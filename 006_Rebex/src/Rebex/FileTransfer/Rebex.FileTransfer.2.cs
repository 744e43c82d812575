/*
 * Supplies fixed build metadata for the file transfer component as a BuildInfo value.
 */
using Rebex;
using Rebex.Net;

namespace Rebex.FileTransfer
{
    internal static class BuildInfoProvider
    {
        public static BuildInfo GetBuildInfo()
        {
            // Each call creates a new instance from constant arguments.
            return new BuildInfo(Product.FileTransfer, "FileTransfer", 9209, "7.0.9209", ".NET 5", TargetPlatform.Net5);
        }
    }
}
