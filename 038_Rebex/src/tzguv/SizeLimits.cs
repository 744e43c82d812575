/*
 * Size limits where MaxIndex, 15, is the last zero-based index for Count, 16.
 */
namespace tzguv;

internal static class SizeLimits
{
    internal const int MaxIndex = 15;
    internal const int Count = 16;
}
