/*
 * Builds a fresh lckhg from fixed constant arguments on every call.
 */
namespace kgduy
{
    internal static class ProductInfo
    {
        public static lckhg Create()
        {
            return new lckhg(twfgy.FileTransfer, "FileTransfer", 7733, "R5.1", ".NET 3.5 SP1", nqajq.Sandcastle);
        }
    }
}
