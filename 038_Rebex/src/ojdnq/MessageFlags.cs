/*
 * Flags Bit0 to Bit10 and Bit15, plus masks: for example, Mask61 0x61 is Bit6|Bit5|Bit0 and
 * Mask41C is Bit10|Bit4|Bit3|Bit2.
 */
using System;
namespace ojdnq;

[Flags]
internal enum MessageFlags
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
	Bit15 = 0x8000,
	Mask21 = 0x21,
	Mask41 = 0x41,
	Mask61 = 0x61,
	MaskC1 = 0xC1,
	Mask41C = 0x41C
}
