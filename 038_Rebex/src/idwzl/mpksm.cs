/*
 * ohjjg equals zwdsx|ecaak (0x2|0x4), kmvob equals all three bits 0x1|0x2|0x4, and iiuvd has no
 * bit set.
 */
namespace idwzl {
internal enum mpksm
{
    iiuvd = 0,

    aqlvc = 0x1,

    zwdsx = 0x2,

    ecaak = 0x4,

    ohjjg = 0x6,

    kmvob = 0x7,
}
}
