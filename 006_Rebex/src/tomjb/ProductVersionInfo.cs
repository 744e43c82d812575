/*
 * Returns a new phgfn built from fixed values, including "FileTransfer" and ".NET 8".
 */
namespace tomjb
{
    internal static class ProductVersionInfo
    {
        public static phgfn Create()
        {
            // The 9820 argument repeats the last part of "8.0.9820".
            return new phgfn(vnadz.wngoh, "FileTransfer", 9820, "8.0.9820", ".NET 8", vkukl.ilj);
        }
    }
}
