/*
 * Flags at bits 0, 1, 4, 11 and 16; the other positions are unnamed.
 */
using System;
namespace ojdnq;

[Flags]
public enum OptionBits
{
	Bit0 = 1,
	Bit1 = 2,
	Bit4 = 0x10,
	Bit11 = 0x800,
	Bit16 = 0x10000
}
