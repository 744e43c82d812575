/*
 * Returns a fixed product descriptor for "FileTransfer", build 9797, targeting .NET Standard 2.0.
 */
namespace vzrvs
{
    internal static class ProductVersionInfo
    {
        public static fzqmu GetProductInfo()
        {
            // Each call builds a new fzqmu; the split literals join into "8.0.9797".
            return new fzqmu((jkiuz)8, "FileTransfer", 9797, "8." +
                                    "0.9797", ".NET" +
                                    " Standard 2.0", (yzmtq)1);
        }
    }
}
