/*
 * Returns a new Rebex.tacmy built from the same constant arguments on every call, keeping no
 * state.
 */
namespace VersionInfo
{
    static class AssemblyProduct
    {
        public static Rebex.tacmy GetProductInfo()
        {
            return new Rebex.tacmy(Rebex.ycoqq.FileTransfer, "FileTransfer", 8181, "R6.4", ".NET 4.6-4.8", Rebex.mroey.trial);
        }
    }
}
