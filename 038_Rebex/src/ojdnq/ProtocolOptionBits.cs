/*
 * Flag bits with two masks: LowMask 7 is Bit0|Bit1|Bit2, and MidMask 0xF00 is Bit8 through Bit11.
 */
using System;
namespace ojdnq;

[Flags]
public enum ProtocolOptionBits
{
	None = 0,
	Bit0 = 1,
	Bit1 = 2,
	Bit2 = 4,
	LowMask = 7,
	Bit3 = 8,
	Bit4 = 0x10,
	Bit5 = 0x20,
	Bit7 = 0x80,
	Bit8 = 0x100,
	Bit9 = 0x200,
	Bit10 = 0x400,
	Bit11 = 0x800,
	MidMask = 0xF00,
	Bit15 = 0x8000,
	Bit14 = 0x4000,
	Bit28 = 0x10000000,
	Bit29 = 0x20000000,
	Bit30 = 0x40000000,
	Bit27 = 0x8000000,
	/// <summary>
	/// Has the same value as Bit28, so the two names compare equal.
	/// </summary>
	Bit28Alias = 0x10000000
}
