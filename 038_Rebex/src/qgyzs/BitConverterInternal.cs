/*
 * Two integer constants, 15 and 16, shared at compile time across qgyzs.
 */
namespace qgyzs
{
    internal static class BitConverterInternal
    {
        internal const int LowValue = 15;
        internal const int HighValue = 16;
    }
}
