/*
 * Single-bit values for bits 0 to 17 plus two combined masks. All equals int.MaxValue, which sets
 * every non-sign bit.
 */
namespace tzguv;

internal enum FeatureBits
{
    Bit0 = 1,
    Bit1 = 2,
    Bit2 = 4,
    Bit3 = 8,
    Bit4 = 16,
    Bit5 = 32,
    Bit6 = 64,
    Bit7 = 128,
    Bit8 = 256,
    Bit9 = 512,
    Bit10 = 1024,
    Bit11 = 2048,
    Bit12 = 4096,
    Bit13 = 8192,
    Bit14 = 16384,
    Bit15 = 32768,
    Bit16 = 65536,
    Bit17 = 131072,
    CombinedA = 15728816,
    CombinedB = 251658296,
    All = 2147483647
}
