/*
 * Returns a new vvguu built only from constants: a "Telnet" name, build number 9561, matching
 * version string and .NET Framework range.
 */
using rfovq;

namespace rfovq
{
    internal static class ProductInfo
    {
        public static vvguu Create()
        {
            return new vvguu(
                (zxkwy)8192,
                "Telnet",
                9561,
                "7.0.9561",
                ".NET Framework 4.0-4.8",
                (diwae)1);
        }
    }
}
