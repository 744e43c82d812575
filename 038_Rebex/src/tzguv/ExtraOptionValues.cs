/*
 * Two llzbb values made by casting, with bits 16 and 17 set.
 */
namespace tzguv;

internal static class ExtraOptionValues
{
    public const llzbb First = (llzbb)65536;
    public const llzbb Second = (llzbb)131072;
}
