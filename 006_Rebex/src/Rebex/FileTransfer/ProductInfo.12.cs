/*
 * Builds a ybafj from fixed constants, including the strings "FileTransfer" and ".NET Compact
 * Framework 3.9".
 */
namespace Rebex.FileTransfer
{
    internal static class ProductInfo
    {
        /// <summary>
        /// Each call returns a new instance, and nothing is cached.
        /// </summary>
        public static ybafj Create()
            => new ybafj(
                (lohkm)8,
                "FileTransfer",
                8930,
                "R5.16",
                ".NET Compact Framework 3.9",
                (qiyxh)1);
    }
}
