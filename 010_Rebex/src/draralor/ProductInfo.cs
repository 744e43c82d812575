/*
 * Builds a tdkyh from fixed values tagged kuoxf.FileSystem and xcqkq.DotNet.
 */
namespace draralor
{
    internal static class ProductInfo
    {
        public static tdkyh Create()
        {
            return new tdkyh(kuoxf.FileSystem, "FileSystem", 7733, "R5.1", ".NET 4.0-4.8", xcqkq.DotNet);
        }
    }
}
