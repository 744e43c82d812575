/*
 * Reports a fixed version record for the file transfer component.
 */
namespace Rebex.FileTransfer
{
    internal static class PackageInfo
    {
        public static Rebex.VersionId GetVersion()
        {
            // Each call builds a new record from constants written into the code.
            return new Rebex.VersionId(Rebex.Product.FileTransfer,"FileTransfer",9820,"8.0.9820",".NET Framework 4.0-4.8",Rebex.BuildKind.Release);
        }
    }
}
