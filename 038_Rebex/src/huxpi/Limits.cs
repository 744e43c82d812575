/*
 * MaxIndex 15 is Size 16 minus one, the last valid zero-based index.
 */
namespace huxpi;
internal static class Limits
{
internal const int MaxIndex = 15;
internal const int Size = 16;
}
