/*
 * Returns a freshly constructed ktars from fixed constant arguments on every call.
 */
namespace kdtpl
{
    internal static class BuildInfo
    {
        public static ktars GetProductInfo()
        {
            return new ktars(dgspm.FileTransfer, "FileTransfer", 8372, "R6.10", ".NET 4.6-4.8",
                klfyp.None);
        }
    }
}
