/*
 * Combinable single-bit flags for bits 0 to 7 and bit 15 (32768); bits 8 to 14 have no members.
 */
namespace huxpi;
[System.FlagsAttribute]
internal enum BitFlags
{
Bit7 = 128,
Bit6 = 64,
Bit5 = 32,
Bit4 = 16,
Bit3 = 8,
Bit2 = 4,
Bit1 = 2,
Bit0 = 1,
Bit15 = 32768
}
