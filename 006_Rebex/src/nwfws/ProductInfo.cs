/*
 * Supplies hard-coded FileTransfer build details.
 */
namespace nwfws
{
    internal static class ProductInfo
    {
        public static aweur GetBuildInfo()
        {
            // Each call builds a new object; 9649 repeats the version's last part.
            return new aweur(aeice.FileTransfer, "FileTransfer", 9649, "7.0.9649", ".NET Framework 4.6-4.8", qokck.Highest);
        }
    }
}
