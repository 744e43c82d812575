/*
 * Builds the fixed product identity record for the file transfer assembly.
 */
namespace Rebex
{
    static internal class AssemblyProductInfo
    {
        public static global::Rebex.ProductVersionInfo Create()
        {
            // Each call returns a new instance; nothing is cached.
            return new global::Rebex.ProductVersionInfo(global::Rebex.ProductId.FileTransfer, "FileTransfer", 9119, "7.0.9119", ".NET 5.0", global::Rebex.LicenseSource.MyListingTxt);
        }
    }
}
