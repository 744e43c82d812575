/*
 * Byte-backed with four values from 20 to 23; a zero byte is unnamed.
 */
namespace rpolm
{
    internal enum qbows : byte
    {
        rzyfr = 20,
        xuhgg = 21,
        ahscg = 22,
        gcptp = 23
    }
}
