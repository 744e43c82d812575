/*
 * Not marked [Flags], so combined values print as numbers; MixedMask 0xF000B0 is Bit7|Bit5|Bit4
 * plus bits 20 to 23, which have no members.
 */
namespace ojdnq;

internal enum StatusBits
{
	Bit0 = 1,
	Bit1 = 2,
	Bit2 = 4,
	Bit3 = 8,
	Bit4 = 0x10,
	Bit5 = 0x20,
	Bit6 = 0x40,
	Bit7 = 0x80,
	Bit8 = 0x100,
	Bit9 = 0x200,
	Bit10 = 0x400,
	Bit11 = 0x800,
	Bit12 = 0x1000,
	Bit13 = 0x2000,
	Bit14 = 0x4000,
	Bit15 = 0x8000,
	Bit16 = 0x10000,
	Bit17 = 0x20000,
	MixedMask = 0xF000B0,
	/// <summary>
	/// UpperMask 0xF000038 is Bit5|Bit4|Bit3 plus the unnamed bits 24 to 27; All, 0x7FFFFFFF, sets
	/// bits 0 to 30.
	/// </summary>
	UpperMask = 0xF000038,
	All = 0x7FFFFFFF
}
