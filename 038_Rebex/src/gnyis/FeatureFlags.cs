/*
 * Bit flags for bits 0 through 10 and bit 15, plus named combinations. Bits 11 through 14 have no
 * member.
 */
namespace gnyis;
[System.Flags]
internal enum FeatureFlags:int
{
    Bit0=1,
    Bit1=2,
    Bit2=4,
    Bit3=8,
    Bit4=16,
    Bit5=32,
    Bit6=64,
    Bit7=128,
    Bit8=0x100,
    Bit9=0x200,
    Bit10=0x400,
    Bit15=0x8000,
    Bits0And5=Bit0|Bit5,
    Bits0And6=Bit0|Bit6,
    Bits0And5And6=Bit0|Bit5|Bit6,
    Bits0And6And7=Bit0|Bit6|Bit7,
    /// <summary>
    /// Bits 2, 3, 4 and 10 together give 4 + 8 + 16 + 1024 = 0x41C.
    /// </summary>
    Bits2To4And10=Bit10|Bit4|Bit3|Bit2,
}
