/*
 * Builds a fixed orlbd value from constant product, build and platform arguments, creating a new
 * instance on each call.
 */
using Rebex;

namespace wvwnv
{
    internal static class ProductInfo
    {
        public static orlbd Create()
        {
            return new orlbd(czjhy.desla, "FileServer", 9323, "8.0.9323", ".NET Compact Framework 3.9", epmqp.jznpj);
        }
    }
}
