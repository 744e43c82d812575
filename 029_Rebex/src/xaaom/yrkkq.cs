/*
 * Two byte values; the default, zero, is skpel.
 */
namespace xaaom
{
    internal enum yrkkq : byte
    {
        skpel = 0,
        spilo = 1
    }
}
